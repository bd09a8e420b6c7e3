namespace OperatorHandling
{
    /// <summary>
    /// Interface defining content handling events.
    /// </summary>

    interface IRenderDevice
    {
        /// <summary>
        /// Receives one callback per interpreted content-stream operator, so a drawing device can
        /// follow the page without parsing the stream itself. The members carry the names
        /// ContentProcessor calls them by, in the order of its handlers; the last two take an
        /// operator unknown inside a compatibility section and the end of the content.
        /// </summary>
        void Pri4IVoFafo(Document.Names.NameObject p0);
        void gtC4bDChKGU();
        void Bj54bYQ4ohY();
        void uCk4IFSSurj(Document.Names.NameObject p0);
        void sDS4b6JJTo2(Document.Names.NameObject p0, Document.Names.NameObject p1);
        void sDS4b6JJTo2(Document.Names.NameObject p0, DictionaryTypes.DictionaryObject p1);
        void sxX4bApnpu3(Document.Names.NameObject p0, Document.Names.NameObject p1);
        void sxX4bApnpu3(Document.Names.NameObject p0, DictionaryTypes.DictionaryObject p1);
        void DAc4betmmCI(Document.Names.NameObject p0);
        void tAw4baavNGv();
        void wM74bQVjMsL(Document.Names.NameObject p0);
        void cRY4I0812ON(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);
        void t4h4IjGWkMM(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);
        void mOC4INHcySw(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2);
        void ISC4IwHHpVs(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2);
        void ENy4IRFeU6W(CharacterCodes.CharacterCodeValue p0);
        void pVU4Ix1FraI(CharacterCodes.CharacterCodeValue p0);
        void xFc4ILxu2B0(CharacterCodes.CharacterCodeValue[] p0);
        void NNG4IE4r73W(CharacterCodes.CharacterCodeValue[] p0, Document.Names.NameObject p1);
        void NNG4IE4r73W(CharacterCodes.CharacterCodeValue[] p0);
        void HOy4IcDUOlo(CharacterCodes.CharacterCodeValue[] p0);
        void p0q4IiHUlit(CharacterCodes.CharacterCodeValue[] p0, Document.Names.NameObject p1);
        void p0q4IiHUlit(CharacterCodes.CharacterCodeValue[] p0);
        void EQs4ITkDHaV(Document.Names.NameObject p0);
        void oB14I2NOL8k(Document.Names.NameObject p0);
        void Lm44c9hpWRS(PdfStrings.PdfNameObject p0);
        void N3q4cZRMERO(DictionaryTypes.DictionaryObject p0);
        void eGx4cHLPZbn();
        void YRF4IQaPN7k(ArrayTypes.WidthArray p0);
        void gKE4cCgYBdv(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, PdfStrings.PdfNameObject p2);
        void cyC4c4xHgf2(PdfStrings.PdfNameObject p0);
        void Dat4I6GJOJD(PdfStrings.PdfNameObject p0);
        void nHQ4IsoykpY();
        void vUR4IKqwnCZ(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3, CharacterCodes.CharacterCodeValue p4, CharacterCodes.CharacterCodeValue p5);
        void UmO4IWEENnE(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1);
        void EMj4IUXDIXa(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1);
        void WgY4IAuKRoH(CharacterCodes.CharacterCodeValue p0);
        void Vqj4IGVkuX2(PdfIntegers.PdfInteger p0);
        void Mrj4IBFNwMc(Document.Names.NameObject p0, CharacterCodes.CharacterCodeValue p1);
        void Xut4IDYl2wI(CharacterCodes.CharacterCodeValue p0);
        void l7Q4IY9tJhb(CharacterCodes.CharacterCodeValue p0);
        void NFH4IakYiTN(CharacterCodes.CharacterCodeValue p0);
        void TOI4I1QgMEn(CharacterCodes.CharacterCodeValue p0);
        void Kcx4IhPVQkZ();
        void kUo4I3OO0ML();
        void h544cmwLr8s();
        void dUU4Izhhs05();
        void nbC4IdPn0Hj();
        void rLb4IvxpEEi();
        void KkE4I9OH1kb();
        void CyT4IttdgkK();
        void Oiw4IlI2n3y();
        void cwS4IfJyAkP();
        void ePp4IPItrJ5();
        void LBF4IbFElnZ();
        void JTT4IIalxBr();
        void jNk4I75XylH(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);
        void SWZ4IpmWsX0();
        void AXC4co63MZi(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);
        void Qof4Iet6X7H(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);
        void YKU4IMcvB69(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3, CharacterCodes.CharacterCodeValue p4, CharacterCodes.CharacterCodeValue p5);
        void uPq4IX7XAP3(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1);
        void gPB4IreF9B5(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1);
        void UvA4Iu7SKfa(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3, CharacterCodes.CharacterCodeValue p4, CharacterCodes.CharacterCodeValue p5);
        void usQ4I8QdCIf();
        void B9p4IqBZhpQ();
        void YqH4IORQBPJ(Document.Names.NameObject p0);
        void kiQ4InT95gd(CharacterCodes.CharacterCodeValue p0);
        void kbr4IgVu56D(ColorRendering.RenderingIntent p0);
        void OlO4IyI5P6n(ArrayTypes.WidthArray p0, CharacterCodes.CharacterCodeValue p1);
        void fpq4IkbavDW(CharacterCodes.CharacterCodeValue p0);
        void Bti4IS6vWMF(PdfIntegers.PdfInteger p0);
        void i8t4IJc87eK(PdfIntegers.PdfInteger p0);
        void IlU4I5XC1B0(CharacterCodes.CharacterCodeValue p0);
        void WM54IH1ffrf(ContentOperations.ContentOperation p0);
        void qv14IZIeiWm();
    }
}
