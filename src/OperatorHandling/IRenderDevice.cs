namespace OperatorHandling
{
    /// <summary>
    /// Interface defining content handling events.
    /// </summary>

    interface IRenderDevice
    {
        /// <summary>
        /// Receives one callback per interpreted content-stream operator, so a drawing device can
        /// follow the page without parsing the stream itself.
        /// </summary>
        void BeginText();
        void EndText();
        /// <summary>
        /// SaveState and RestoreState are separate callbacks, so an implementation that tracks
        /// graphics state has to keep its own stack between them.
        /// </summary>
        void SaveState();
        void RestoreState();

        void SetFontOperator(Document.Names.NameObject p0, DictionaryTypes.DictionaryObject p1);
        void SetFontOperands(Document.Names.NameObject p0, Document.Names.NameObject p1);
        void EndPath();
        void SetLineWidth(Document.Names.NameObject p0);
        void ClosePath();
        void Stroke();

        /// <summary>
        /// The six values follow the six numbers of a PDF matrix, in the order a b c d e f.
        /// </summary>
        void SetTransformMatrix(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3, CharacterCodes.CharacterCodeValue p4, CharacterCodes.CharacterCodeValue p5);
        /// <summary>
        /// Takes the same six values as SetTransformMatrix, but as a separate callback, so
        /// implementations can tell concatenation apart from replacement.
        /// </summary>
        void ConcatTransformMatrix(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3, CharacterCodes.CharacterCodeValue p4, CharacterCodes.CharacterCodeValue p5);

        void SetDashPattern(Document.Names.NameObject p0);
        void SetLineCap(Document.Names.NameObject p0);

        void SetColorSpace(Widths.WidthArray p0, CharacterCodes.CharacterCodeValue p1);

        void CurveTo(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1);
        void CurveToFull(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3, CharacterCodes.CharacterCodeValue p4, CharacterCodes.CharacterCodeValue p5);
        void SetLineJoin(Document.Names.NameObject p0);

        void SetExtGState(Document.Names.NameObject p0, DictionaryTypes.DictionaryObject p1);
        void SetExtGStateValue(Document.Names.NameObject p0, Document.Names.NameObject p1);
        void ShowTextArray(PdfNames.PdfNameObject p0);
        void EndTextBlock();
        void FillPath();
        void FillEvenOddPath();
        void StrokeAndFill();
        void CloseAndStroke();
        void MoveTo(CharacterCodes.CharacterCodeValue p0);

        void LineTo(CharacterCodes.CharacterCodeValue p0);

        void SetRenderingIntent(Document.Names.NameObject p0);
        void ClipNonZero();
        void ApplyGraphicsState(DictionaryTypes.DictionaryObject p0);
        void SetGrayFill(CharacterCodes.CharacterCodeValue p0);

        void SetCharacterSpacing(eLTaY1oo0Glqk0UdwIxr.SpacingValue p0);

        void SetWordSpacing(eLTaY1oo0Glqk0UdwIxr.SpacingValue p0);

        void SetColorCmyk(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);
        void SetColorCmykStroke(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);
        void MoveToRelative(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1);
        void LineToRelative(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1);
        void SetLeading(CharacterCodes.CharacterCodeValue p0);

        void DrawXObject(Document.Names.NameObject p0);

        void NextLine();
        void BeginMarkedContent();
        void EndMarkedContent();

        /// <summary>
        /// Takes four values, while SetColorRgbStroke takes three.
        /// </summary>
        void SetColorRgb(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);

        void SetColorRgbStroke(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2);
        /// <summary>
        /// Takes three values, while AppendRectangle takes four.
        /// </summary>
        void SetRectangle(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2);
        void DrawInlineImage(ColorRendering.RenderingIntent p0);
        /// <summary>
        /// BeginInlineImage, DrawInlineImage and EndInlineImage are separate callbacks that bracket
        /// one inline image.
        /// </summary>
        void BeginInlineImage();
        void EndInlineImage();
        void ShowText(CharacterCodes.CharacterCodeValue[] p0);
        void SetFillColor(CharacterCodes.CharacterCodeValue[] p0);
        /// <summary>
        /// Overload that also passes a name with the colour values.
        /// </summary>
        void SetFillColor(CharacterCodes.CharacterCodeValue[] p0, Document.Names.NameObject p1);
        void ShowTextAdjusted(CharacterCodes.CharacterCodeValue[] p0);
        void ShowTextGlyphs(CharacterCodes.CharacterCodeValue[] p0);
        void ShowTextGlyphsSpaced(CharacterCodes.CharacterCodeValue[] p0, Document.Names.NameObject p1);

        void HandleNameOperand(Document.Names.NameObject p0);
        void EndClip();
        void SetTextRise(CharacterCodes.CharacterCodeValue p0);

        void MoveTextPosition(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1);

        void MoveTextPositionAndSetLeading(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1);

        void SetTextFont(Document.Names.NameObject p0, CharacterCodes.CharacterCodeValue p1);

        void ShowTextWithSpacing(PdfNames.PdfNameObject p0);

        void SetStrokeColorSpace(Widths.WidthArray p0);
        void SetGrayStroke(CharacterCodes.CharacterCodeValue p0);
        void SetTransformFull(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3, CharacterCodes.CharacterCodeValue p4, CharacterCodes.CharacterCodeValue p5);
        void SetHorizontalScale(eLTaY1oo0Glqk0UdwIxr.SpacingValue p0);
        void SetLineWidthValue(CharacterCodes.CharacterCodeValue p0);
        void SetMiterLimit(CharacterCodes.CharacterCodeValue p0);
        void SetFlatness(CharacterCodes.CharacterCodeValue p0);

        void SetMatrix(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);
        void SetCharacterWidth(CharacterCodes.CharacterCodeValue p0);
        /// <summary>
        /// BeginCompatibility and EndCompatibility are separate callbacks that bracket a section of
        /// content.
        /// </summary>
        void BeginCompatibility();
        void EndCompatibility();
        void AppendRectangle(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);

        void ShowTextWithPositioning(PdfNames.PdfNameObject p0);
        void SetDeviceColor(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, PdfNames.PdfNameObject p2);

        /// <summary>
        /// SetShading receives the pattern data, while ShadingFill takes no arguments.
        /// </summary>
        void SetShading(ALwT9Qo1tAnj0T48cEF0.ShadingPattern p0);
        void ShadingFill();

    }
}
