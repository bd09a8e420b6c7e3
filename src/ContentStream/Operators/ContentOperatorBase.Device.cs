using ArrayTypes;
using CharacterCodes;
using ColorRendering;
using DictionaryTypes;
using Document.Names;
using PdfIntegers;
using PdfStrings;
using IRenderDevice = OperatorHandling.IRenderDevice;
using MarkedContentProperties = ContentOperations.ContentOperation;

namespace ContentStream.Operators
{
    /// <summary>
    /// Joins each callback ContentProcessor makes, under its name, to the member that does that
    /// operator's work.
    /// </summary>
    internal abstract partial class ContentOperatorBase
    {
        void IRenderDevice.Pri4IVoFafo(NameObject p0) => PaintShading(p0);
        void IRenderDevice.gtC4bDChKGU() => BeginText();
        void IRenderDevice.Bj54bYQ4ohY() => RestoreGraphicsState();
        void IRenderDevice.uCk4IFSSurj(NameObject p0) => ShowTextOperator(p0);
        void IRenderDevice.sDS4b6JJTo2(NameObject p0, NameObject p1) => SetFillColor(p0, p1);
        void IRenderDevice.sDS4b6JJTo2(NameObject p0, DictionaryObject p1) => SetFillColor(p0, p1);
        void IRenderDevice.sxX4bApnpu3(NameObject p0, NameObject p1) => SetStrokeColor(p0, p1);
        void IRenderDevice.sxX4bApnpu3(NameObject p0, DictionaryObject p1) => SetStrokeColor(p0, p1);
        void IRenderDevice.DAc4betmmCI(NameObject p0) => BeginMarkedContent(p0);
        void IRenderDevice.tAw4baavNGv() => SaveGraphicsState();
        void IRenderDevice.wM74bQVjMsL(NameObject p0) => SetLineCap(p0);
        void IRenderDevice.cRY4I0812ON(CharacterCodeValue p0, CharacterCodeValue p1, CharacterCodeValue p2, CharacterCodeValue p3) => AppendRectangleToPath(p0, p1, p2, p3);
        void IRenderDevice.t4h4IjGWkMM(CharacterCodeValue p0, CharacterCodeValue p1, CharacterCodeValue p2, CharacterCodeValue p3) => AppendRectangle(p0, p1, p2, p3);
        void IRenderDevice.mOC4INHcySw(CharacterCodeValue p0, CharacterCodeValue p1, CharacterCodeValue p2) => AppendCurveVerticesToPath(p0, p1, p2);
        void IRenderDevice.ISC4IwHHpVs(CharacterCodeValue p0, CharacterCodeValue p1, CharacterCodeValue p2) => AppendCurveVertices(p0, p1, p2);
        void IRenderDevice.ENy4IRFeU6W(CharacterCodeValue p0) => SetStrokeGray(p0);
        void IRenderDevice.pVU4Ix1FraI(CharacterCodeValue p0) => SetFillGray(p0);
        void IRenderDevice.xFc4ILxu2B0(CharacterCodeValue[] p0) => SetStrokeColorArray(p0);
        void IRenderDevice.NNG4IE4r73W(CharacterCodeValue[] p0, NameObject p1) => SetStrokeColorWithSpace(p0, p1);
        void IRenderDevice.NNG4IE4r73W(CharacterCodeValue[] p0) => SetStrokeColorArray2(p0);
        void IRenderDevice.HOy4IcDUOlo(CharacterCodeValue[] p0) => SetFillColorValues(p0);
        void IRenderDevice.p0q4IiHUlit(CharacterCodeValue[] p0, NameObject p1) => SetFillColorWithSpace(p0, p1);
        void IRenderDevice.p0q4IiHUlit(CharacterCodeValue[] p0) => SetFillColorArray(p0);
        void IRenderDevice.EQs4ITkDHaV(NameObject p0) => SetStrokeColorSpaceByName(p0);
        void IRenderDevice.oB14I2NOL8k(NameObject p0) => SetFillColorSpaceByName(p0);
        void IRenderDevice.Lm44c9hpWRS(PdfNameObject p0) => EndInlineImage(p0);
        void IRenderDevice.N3q4cZRMERO(DictionaryObject p0) => SetInlineImageDictionary(p0);
        void IRenderDevice.eGx4cHLPZbn() => BeginInlineImage();
        void IRenderDevice.YRF4IQaPN7k(WidthArray p0) => ShowTextArray(p0);
        void IRenderDevice.gKE4cCgYBdv(CharacterCodeValue p0, CharacterCodeValue p1, PdfNameObject p2) => SetSpacingAndShowText(p0, p1, p2);
        void IRenderDevice.cyC4c4xHgf2(PdfNameObject p0) => ShowTextNextLineBytes(p0);
        void IRenderDevice.Dat4I6GJOJD(PdfNameObject p0) => ShowTextBytes(p0);
        void IRenderDevice.nHQ4IsoykpY() => NextLine();
        void IRenderDevice.vUR4IKqwnCZ(CharacterCodeValue p0, CharacterCodeValue p1, CharacterCodeValue p2, CharacterCodeValue p3, CharacterCodeValue p4, CharacterCodeValue p5) => ConcatenateTransform(p0, p1, p2, p3, p4, p5);
        void IRenderDevice.UmO4IWEENnE(CharacterCodeValue p0, CharacterCodeValue p1) => MoveToNextLineWithOffset(p0, p1);
        void IRenderDevice.EMj4IUXDIXa(CharacterCodeValue p0, CharacterCodeValue p1) => MoveTextByOffset(p0, p1);
        void IRenderDevice.WgY4IAuKRoH(CharacterCodeValue p0) => SetCharacterSpacing(p0);
        void IRenderDevice.Vqj4IGVkuX2(PdfInteger p0) => SetRenderMode(p0);
        void IRenderDevice.Mrj4IBFNwMc(NameObject p0, CharacterCodeValue p1) => SetFontSize(p0, p1);
        void IRenderDevice.Xut4IDYl2wI(CharacterCodeValue p0) => SetLeading(p0);
        void IRenderDevice.l7Q4IY9tJhb(CharacterCodeValue p0) => SetHorizontalScaling(p0);
        void IRenderDevice.NFH4IakYiTN(CharacterCodeValue p0) => SetWordSpacing(p0);
        void IRenderDevice.TOI4I1QgMEn(CharacterCodeValue p0) => SetTextRise(p0);
        void IRenderDevice.Kcx4IhPVQkZ() => ExitTextObject();
        void IRenderDevice.kUo4I3OO0ML() => EnterTextObject();
        void IRenderDevice.h544cmwLr8s() => SetPendingClipEvenOdd();
        void IRenderDevice.dUU4Izhhs05() => SetPendingClipNonZero();
        void IRenderDevice.nbC4IdPn0Hj() => EndPath();
        void IRenderDevice.rLb4IvxpEEi() => CloseAndFillEvenOdd();
        void IRenderDevice.KkE4I9OH1kb() => CloseAndFillNonZero();
        void IRenderDevice.CyT4IttdgkK() => FillEvenOdd();
        void IRenderDevice.Oiw4IlI2n3y() => FillNonZero();
        void IRenderDevice.cwS4IfJyAkP() => FillPathEvenOdd();
        void IRenderDevice.ePp4IPItrJ5() => FillPath();
        void IRenderDevice.LBF4IbFElnZ() => CloseAndStroke();
        void IRenderDevice.JTT4IIalxBr() => Stroke();
        void IRenderDevice.jNk4I75XylH(CharacterCodeValue p0, CharacterCodeValue p1, CharacterCodeValue p2, CharacterCodeValue p3) => AppendPartialCurve(p0, p1, p2, p3);
        void IRenderDevice.SWZ4IpmWsX0() => DiscardPath();
        void IRenderDevice.AXC4co63MZi(CharacterCodeValue p0, CharacterCodeValue p1, CharacterCodeValue p2, CharacterCodeValue p3) => StrokeRectangle(p0, p1, p2, p3);
        void IRenderDevice.Qof4Iet6X7H(CharacterCodeValue p0, CharacterCodeValue p1, CharacterCodeValue p2, CharacterCodeValue p3) => FillRectangle(p0, p1, p2, p3);
        void IRenderDevice.YKU4IMcvB69(CharacterCodeValue p0, CharacterCodeValue p1, CharacterCodeValue p2, CharacterCodeValue p3, CharacterCodeValue p4, CharacterCodeValue p5) => AppendBezierCurve(p0, p1, p2, p3, p4, p5);
        void IRenderDevice.uPq4IX7XAP3(CharacterCodeValue p0, CharacterCodeValue p1) => LineTo(p0, p1);
        void IRenderDevice.gPB4IreF9B5(CharacterCodeValue p0, CharacterCodeValue p1) => MoveTo(p0, p1);
        void IRenderDevice.UvA4Iu7SKfa(CharacterCodeValue p0, CharacterCodeValue p1, CharacterCodeValue p2, CharacterCodeValue p3, CharacterCodeValue p4, CharacterCodeValue p5) => SetTextMatrix(p0, p1, p2, p3, p4, p5);
        void IRenderDevice.usQ4I8QdCIf() => FinishDrawing();
        void IRenderDevice.B9p4IqBZhpQ() => PrepareForDrawing();
        void IRenderDevice.YqH4IORQBPJ(NameObject p0) => ApplyGraphicsStateDictionary(p0);
        void IRenderDevice.kiQ4InT95gd(CharacterCodeValue p0) => SetTextRiseOffset(p0);
        void IRenderDevice.kbr4IgVu56D(RenderingIntent p0) => SetTextRenderingMode(p0);
        void IRenderDevice.OlO4IyI5P6n(WidthArray p0, CharacterCodeValue p1) => SetDashPattern(p0, p1);
        void IRenderDevice.fpq4IkbavDW(CharacterCodeValue p0) => SetMiterLimit(p0);
        void IRenderDevice.Bti4IS6vWMF(PdfInteger p0) => SetLineJoinStyle(p0);
        void IRenderDevice.i8t4IJc87eK(PdfInteger p0) => SetLineCapStyle(p0);
        void IRenderDevice.IlU4I5XC1B0(CharacterCodeValue p0) => SetLineWidth(p0);
        void IRenderDevice.WM54IH1ffrf(MarkedContentProperties p0) => ApplyExtendedGraphicsState(p0);
        void IRenderDevice.qv14IZIeiWm() => EndText();
    }
}
