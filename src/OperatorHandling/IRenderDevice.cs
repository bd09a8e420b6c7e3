/*
 * Defines a callback contract for a consumer of interpreted page content, where each member stands
 * for one PDF content-stream operator with its operands already parsed into typed values. The
 * members cover graphics state, path construction and painting, clipping, text, color, inline
 * images, marked content and compatibility sections. The interface holds no state, so an
 * implementation keeps its own path, text matrix and graphics-state stack. It must handle calls in
 * the order the stream imposes, such as path segments arriving before the painting call that
 * consumes them.
 */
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
        void PaintShading(Document.Names.NameObject p0);
        /// <summary>
        /// Between the BX and EX operators, PDF readers ignore operators they do not recognise
        /// instead of raising an error, so an implementation may track nesting depth here.
        /// </summary>
        void BeginCompatibilitySection();
        void EndCompatibilitySection();
        void PaintXObject(Document.Names.NameObject p0);
        /// <summary>
        /// Overloaded on the second operand because PDF gives a property list either as a name
        /// looked up in the Properties resources or as an inline dictionary.
        /// </summary>
        void BeginMarkedContentWithProperties(Document.Names.NameObject p0, Document.Names.NameObject p1);
        void BeginMarkedContentWithProperties(Document.Names.NameObject p0, DictionaryTypes.DictionaryObject p1);
        void MarkPointWithProperties(Document.Names.NameObject p0, Document.Names.NameObject p1);
        void MarkPointWithProperties(Document.Names.NameObject p0, DictionaryTypes.DictionaryObject p1);
        void MarkPoint(Document.Names.NameObject p0);
        void EndMarkedContent();
        void BeginMarkedContent(Document.Names.NameObject p0);
        void SetStrokeCmyk(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);
        void SetFillCmyk(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);
        void SetStrokeRgb(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2);
        void SetFillRgb(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2);
        void SetStrokeGray(CharacterCodes.CharacterCodeValue p0);
        void SetFillGray(CharacterCodes.CharacterCodeValue p0);
        /// <summary>
        /// These array setters carry a variable number of components that depends on the current
        /// color space, so that space must be known first; the pattern form adds the pattern's
        /// resource name.
        /// </summary>
        void SetStrokeColorValues(CharacterCodes.CharacterCodeValue[] p0);
        void SetStrokeColorWithPattern(CharacterCodes.CharacterCodeValue[] p0, Document.Names.NameObject p1);
        void SetStrokeColorArray(CharacterCodes.CharacterCodeValue[] p0);
        void SetFillColorValues(CharacterCodes.CharacterCodeValue[] p0);
        void SetFillColorWithPattern(CharacterCodes.CharacterCodeValue[] p0, Document.Names.NameObject p1);
        void SetFillColorArray(CharacterCodes.CharacterCodeValue[] p0);
        void SetStrokeColorSpaceByName(Document.Names.NameObject p0);
        void SetFillColorSpaceByName(Document.Names.NameObject p0);
        /// <summary>
        /// In the stream an inline image appears as BI, a key-value dictionary, ID, the raw
        /// samples, then EI, so these three calls bracket one image.
        /// </summary>
        void EndInlineImage(PdfStrings.PdfNameObject p0);
        void SetInlineImageDictionary(DictionaryTypes.DictionaryObject p0);
        void BeginInlineImage();
        /// <summary>
        /// The array mixes strings with numbers; in PDF each number shifts the next glyph left by
        /// that amount in thousandths of text space.
        /// </summary>
        void ShowTextArray(ArrayTypes.WidthArray p0);
        /// <summary>
        /// PDF defines this as setting word spacing and character spacing, moving to the next line,
        /// then showing the string.
        /// </summary>
        void SetSpacingAndShowText(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, PdfStrings.PdfNameObject p2);
        void ShowTextNextLineBytes(PdfStrings.PdfNameObject p0);
        void ShowTextBytes(PdfStrings.PdfNameObject p0);
        void NextLine();
        /// <summary>
        /// Replaces the text matrix and text line matrix with the six values a to f, whereas
        /// ConcatenateTransform multiplies onto the current transformation matrix.
        /// </summary>
        void SetTextMatrix(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3, CharacterCodes.CharacterCodeValue p4, CharacterCodes.CharacterCodeValue p5);
        /// <summary>
        /// Moves like MoveTextByOffset but also sets the leading to the negated vertical offset, so
        /// offsets 0 and -14 give a leading of 14.
        /// </summary>
        void MoveToNextLineWithOffset(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1);
        void MoveTextByOffset(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1);
        void SetTextRise(CharacterCodes.CharacterCodeValue p0);
        void SetRenderMode(PdfIntegers.PdfInteger p0);
        void SetFont(Document.Names.NameObject p0, CharacterCodes.CharacterCodeValue p1);
        void SetLeading(CharacterCodes.CharacterCodeValue p0);
        void SetHorizontalScaling(CharacterCodes.CharacterCodeValue p0);
        void SetWordSpacing(CharacterCodes.CharacterCodeValue p0);
        void SetCharacterSpacing(CharacterCodes.CharacterCodeValue p0);
        /// <summary>
        /// Text positioning and showing belong between EnterTextObject and ExitTextObject, and the
        /// text matrix resets to identity at each entry.
        /// </summary>
        void ExitTextObject();
        void EnterTextObject();
        /// <summary>
        /// In PDF this clip takes effect only after the next painting or EndPath call, so the rule
        /// must be held until that path is consumed.
        /// </summary>
        void SetPendingClipEvenOdd();
        void SetPendingClipNonZero();
        void EndPath();
        void CloseFillAndStrokeEvenOdd();
        void CloseFillAndStroke();
        void FillAndStrokeEvenOdd();
        void FillAndStroke();
        void FillPathEvenOdd();
        void FillPath();
        void CloseAndStroke();
        void Stroke();
        void AppendRectangle(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);
        void ClosePath();
        /// <summary>
        /// Both short curve forms take four values: one reuses the end point as the second control
        /// point, the other reuses the current point as the first.
        /// </summary>
        void AppendCurveReplicatingEnd(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);
        void AppendCurveReplicatingStart(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3);
        void AppendBezierCurve(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3, CharacterCodes.CharacterCodeValue p4, CharacterCodes.CharacterCodeValue p5);
        void LineTo(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1);
        void MoveTo(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1);
        void ConcatenateTransform(CharacterCodes.CharacterCodeValue p0, CharacterCodes.CharacterCodeValue p1, CharacterCodes.CharacterCodeValue p2, CharacterCodes.CharacterCodeValue p3, CharacterCodes.CharacterCodeValue p4, CharacterCodes.CharacterCodeValue p5);
        void RestoreGraphicsState();
        void SaveGraphicsState();
        void ApplyGraphicsStateDictionary(Document.Names.NameObject p0);
        void SetFlatness(CharacterCodes.CharacterCodeValue p0);
        void SetRenderingIntent(ColorRendering.RenderingIntent p0);
        /// <summary>
        /// Dash lengths alternate on and off starting at the phase, and an empty array gives a
        /// solid line.
        /// </summary>
        void SetDashPattern(ArrayTypes.WidthArray p0, CharacterCodes.CharacterCodeValue p1);
        void SetMiterLimit(CharacterCodes.CharacterCodeValue p0);
        void SetLineJoinStyle(PdfIntegers.PdfInteger p0);
        void SetLineCapStyle(PdfIntegers.PdfInteger p0);
        void SetLineWidth(CharacterCodes.CharacterCodeValue p0);
        void HandleUnknownOperator(ContentOperations.ContentOperation p0);
        void EndContent();
    }
}
