/*
 * Turns PDF page content-stream operators into drawing calls by keeping the graphics state, the
 * path under construction, the text position and any pending clip between calls. Path operators
 * build geometry in pathBuilder until a painting operator takes it and makes a PathElement. Text
 * operators move the text matrix and turn each shown string into a ColoredElement. Images, forms,
 * shadings and inline images become their own elements. Each element carries the current transform
 * and clip and is passed to an abstract Draw method that a subclass implements. Text shown in a
 * clipping render mode is gathered and added to the clip when the text object ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ArrayTypes;
using CanvasStates;
using Chunking;
using ClipElements;
using Clipping;
using ColorRendering;
using Colors;
using ColorSpaceKeys;
using ColorSpaces;
using ContextHolder = Shadings.PatternResource;
using Security;
using DictionaryTypes;
using Elements;
using ExtGStates;
using FormElements;
using Geometry;
using Glyphs;
using GraphicsStates;
using ImageElements;
using Images;
using ImageStreams;
using PdfIntegers;
using KeyModels;
using LineStyles;
using MarkedContentProperties = ContentOperations.ContentOperation;
using Document.Names;
using CharacterCodes;
using ObjectTypes;
using Painting;
using PathBuilding;
using PathElements;
using Paths;
using PdfStreams;
using PostScriptElements;
using RenderContexts;
using RenderDevices;
using RenderingIntents;
using ResourceKeys;
using ResourceModels;
using ShadingElements;
using Shadings;
using PdfStrings;
using Text;
using TextElements;
using TextLayout;
using TextRendering;
using XObjects;

namespace ContentStream.Operators
{
    internal abstract partial class ContentOperatorBase : OperatorHandling.IRenderDevice
    {
        /// <summary>
        /// Stack of graphics states. Save and restore push and pop it, and every element reads its
        /// transform, clip and paint from the top state when it is built.
        /// </summary>
        protected CanvasState canvasState;
        /// <summary>
        /// Text line matrix, separate from the text matrix held in canvasState. Line moves (next
        /// line, offsets, explicit matrix) start from this value, while shown strings advance only
        /// the text matrix, so a new line goes back to the line start.
        /// </summary>
        protected Matrix currentMatrix;
        protected ResourceDictionary resources;
        /// <summary>
        /// Holds the current path across MoveTo/LineTo/curve/rectangle calls until PaintPath takes
        /// it.
        /// </summary>
        protected PathBuilder pathBuilder;
        protected bool inTextObject;
        /// <summary>
        /// Set by SetPendingClipNonZero or SetPendingClipEvenOdd and used once, by the next
        /// PaintPath, which turns that path into a clip and resets this to None.
        /// </summary>
        private PendingClipMode pendingClipMode;
        /// <summary>
        /// Dictionary given by SetInlineImageDictionary and read by EndInlineImage. It is only
        /// valid between BeginInlineImage and EndInlineImage.
        /// </summary>
        private DictionaryObject inlineImageDictionary;
        private bool inInlineImage;
        /// <summary>
        /// Text elements drawn in a render mode of 4 or higher since the text object began.
        /// ExitTextObject combines them into one nonzero clip and empties the collection.
        /// </summary>
        private readonly TextClipCollector textClipElements = new TextClipCollector();
        protected RenderContext documentContext;

        /// <summary>
        /// Marked-content, compatibility, text-move, matrix and unknown-operator callbacks are left
        /// to subclasses. This class keeps no state for them.
        /// </summary>
        public abstract void BeginMarkedContentWithProperties(NameObject name, DictionaryObject dictionary);
        public abstract void BeginMarkedContentWithProperties(NameObject name, NameObject value);
        public abstract void BeginMarkedContent(NameObject name);
        public abstract void BeginCompatibilitySection();
        public abstract void MoveTextPosition(CharacterCodeValue x, CharacterCodeValue y);
        public abstract void ConcatenateMatrix(CharacterCodeValue m11, CharacterCodeValue m12, CharacterCodeValue m21, CharacterCodeValue m22, CharacterCodeValue offsetX, CharacterCodeValue offsetY);
        public abstract void MarkPointWithProperties(NameObject name, DictionaryObject dictionary);
        public abstract void MarkPointWithProperties(NameObject name, NameObject value);
        public abstract void EndMarkedContent();
        public abstract void EndCompatibilitySection();
        public abstract void MarkPoint(NameObject tag);
        public abstract void HandleUnknownOperator(MarkedContentProperties properties);
        public abstract void EndContent();
        /// <summary>
        /// Output sinks: each Draw method gets a fully built element that already carries the
        /// transform, clip and paint in force when it was made.
        /// </summary>
        public abstract void DrawText(ColoredElement element);
        public abstract void DrawPath(PathElement element);
        public abstract void DrawImage(ImageElement element);
        public abstract void DrawPostScript(PostScriptElement element);
        public abstract void DrawShading(ShadingElement element);
        public abstract void DrawForm(WatermarkPainter painter);

        /// <summary>
        /// Starts with a default CanvasState, identity line matrix and empty path. skipReading is
        /// only passed on to the RenderContext shared by every element.
        /// </summary>
        protected ContentOperatorBase(ResourceDictionary pageResources, int? skipReading)
        {
            resources = pageResources;
            canvasState = new CanvasState();
            currentMatrix = Matrix.Identity();
            pathBuilder = new PathBuilder();
            documentContext = new RenderContext(skipReading);
        }

        /// <summary>
        /// Same as the other constructor, but the state stack starts from the given GraphicsState,
        /// for example when content runs inside an existing state.
        /// </summary>
        protected ContentOperatorBase(ResourceDictionary pageResources, int? skipReading, GraphicsState initialState)
        {
            resources = pageResources;
            canvasState = new CanvasState(initialState);
            currentMatrix = Matrix.Identity();
            pathBuilder = new PathBuilder();
            documentContext = new RenderContext(skipReading);
        }

        /// <summary>
        /// Closes the current subpath before painting, so fill and stroke both see the closing
        /// segment. The fill uses the even-odd rule.
        /// </summary>
        public virtual void CloseFillAndStrokeEvenOdd()
        {
            pathBuilder.ClosePath();
            PaintPath(PathPaintMode.FillStrokeEvenOdd);
        }

        public virtual void FillAndStrokeEvenOdd()
        {
            PaintPath(PathPaintMode.FillStrokeEvenOdd);
        }

        /// <summary>
        /// Closes the subpath and then fills with the nonzero rule and strokes.
        /// </summary>
        public virtual void CloseFillAndStroke()
        {
            pathBuilder.ClosePath();
            PaintPath(PathPaintMode.FillStroke);
        }

        public virtual void FillAndStroke()
        {
            PaintPath(PathPaintMode.FillStroke);
        }

        /// <summary>
        /// Only raises the flag that the text operators check. The text matrix and line matrix are
        /// not reset here but in ExitTextObject, so they are identity on entry only if the previous
        /// text object ended normally.
        /// </summary>
        public virtual void EnterTextObject()
        {
            inTextObject = true;
        }

        public virtual void AppendBezierCurve(CharacterCodeValue x1, CharacterCodeValue y1, CharacterCodeValue x2, CharacterCodeValue y2, CharacterCodeValue x3, CharacterCodeValue y3)
        {
            // Cubic curve from the current point through two control points to (x3, y3).
            // Coordinates are kept in user space; the transform is applied when the element is
            // built.
            pathBuilder.CurveTo(x1.ToDouble(), y1.ToDouble(), x2.ToDouble(), y2.ToDouble(), x3.ToDouble(), y3.ToDouble());
        }

        public virtual void ConcatenateTransform(CharacterCodeValue m11, CharacterCodeValue m12, CharacterCodeValue m21, CharacterCodeValue m22, CharacterCodeValue offsetX, CharacterCodeValue offsetY)
        {
            // Concatenates onto the transform of the current state, so it is undone by the next
            // RestoreGraphicsState.
            canvasState.Transform(m11.ToDouble(), m12.ToDouble(), m21.ToDouble(), m22.ToDouble(), offsetX.ToDouble(), offsetY.ToDouble());
        }

        public virtual void SetFillColorSpaceByName(NameObject name)
        {
            // The three device spaces and Pattern are built directly from the name without a
            // resource lookup. Any other name must be a key in the page's ColorSpace resources.
            if (name.Symbol == CMapOperator.DeviceGray ||
                name.Symbol == CMapOperator.DeviceRGB ||
                name.Symbol == CMapOperator.DeviceCMYK ||
                name.Symbol == CMapOperator.Pattern)
            {
                // Selecting a space also resets the fill color to that space's initial color, so a
                // later SetFillColorArray is read in the new space.
                canvasState.SetFillColor(ColorSpace.FromKey(ColorSpaceKey.CreateFromPOS(name)).CreateInitialColor());
                return;
            }
            ColorSpace colorSpace = resources.GetColorSpace(name.Symbol);
            // An unknown resource name stops processing with an exception instead of keeping the
            // previous color.
            if (colorSpace == null)
                throw new Exception(StringLookup.GetMessage(46614) + name.Symbol?.ToString() + StringLookup.GetMessage(46644));
            canvasState.SetFillColor(colorSpace.CreateInitialColor());
        }

        /// <summary>
        /// Stroke counterpart of SetFillColorSpaceByName, with the same device/Pattern shortcut and
        /// the same exception for unknown names.
        /// </summary>
        public virtual void SetStrokeColorSpaceByName(NameObject name)
        {
            if (name.Symbol == CMapOperator.DeviceGray ||
                name.Symbol == CMapOperator.DeviceRGB ||
                name.Symbol == CMapOperator.DeviceCMYK ||
                name.Symbol == CMapOperator.Pattern)
            {
                canvasState.SetStrokeColor(ColorSpace.FromKey(ColorSpaceKey.CreateFromPOS(name)).CreateInitialColor());
                return;
            }
            ColorSpace colorSpace = resources.GetColorSpace(name.Symbol);
            if (colorSpace == null)
                throw new Exception(StringLookup.GetMessage(46614) + name.Symbol?.ToString() + StringLookup.GetMessage(46644));
            canvasState.SetStrokeColor(colorSpace.CreateInitialColor());
        }

        public virtual void SetDashPattern(WidthArray dashArray, CharacterCodeValue phase)
        {
            ApplyDashPattern(dashArray, phase);
        }

        /// <summary>
        /// Copies the array into doubles and rejects any non-numeric entry. For example, [3 2] with
        /// phase 1 gives lengths {3, 2} and phase 1.0. An empty array gives an empty lengths array.
        /// </summary>
        private void ApplyDashPattern(WidthArray dashArray, CharacterCodeValue phase)
        {
            double[] lengths = new double[dashArray.Count];
            for (int index = 0; index < dashArray.Count; index++)
            {
                PdfObject item = dashArray.GetItem(index);
                if (item.IsNumber())
                {
                    lengths[index] = item.AsNumber().ToDouble();
                }
                else
                {
                    throw new Exception(StringLookup.GetMessage(46672));
                }
            }
            canvasState.SetDashPattern(lengths, phase.ToDouble());
        }

        /// <summary>
        /// Looks the name up in the XObject resources and sends it by kind: form, image or
        /// PostScript. Any other kind throws.
        /// </summary>
        public virtual void PaintXObject(NameObject name)
        {
            XObjectResource xObject = resources.GetXObject(name.Symbol);
            if (xObject.IsForm())
            {
                // The form is drawn between a save and a restore, so state changes it makes
                // through this device are undone afterwards. The painter gets the group state in
                // place of a paint state.
                SaveGraphicsState();
                DrawForm(new WatermarkPainter(documentContext, canvasState.GetCurrentState().GetTransform(), canvasState.GetCurrentState().GetClip(), canvasState.GetCurrentState().GetGroupState(), xObject.GetForm()));
                RestoreGraphicsState();
                return;
            }
            if (xObject.IsImage())
            {
                // Images and PostScript XObjects are drawn directly with the current paint state;
                // no state is pushed.
                DrawImage(new ImageElement(documentContext, canvasState.GetCurrentState().GetTransform(), canvasState.GetCurrentState().GetClip(), canvasState.GetCurrentState().GetPaintState(), xObject.GetImage()));
                return;
            }
            if (xObject.IsPostScript())
            {
                DrawPostScript(new PostScriptElement(documentContext, canvasState.GetCurrentState().GetTransform(), canvasState.GetCurrentState().GetClip(), canvasState.GetCurrentState().GetPaintState(), xObject.GetPostScript()));
                return;
            }
            throw new Exception(StringLookup.GetMessage(46768));
        }

        /// <summary>
        /// Ends the text object. Both the text matrix and the line matrix go back to identity, so
        /// the next text object starts at the origin of text space.
        /// </summary>
        public virtual void ExitTextObject()
        {
            inTextObject = false;
            canvasState.SetTextMatrix(Matrix.Identity());
            currentMatrix = Matrix.Identity();
            // Text clipping takes effect only here, at the end of the text object. All text
            // elements gathered in clipping render modes are added as one group clip with the
            // nonzero rule.
            if (textClipElements.Count > 0)
            {
                ClipElement clip = new ClipElement(textClipElements.ToGroup(), FillRule.NonZero);
                canvasState.AddClip(clip);
                textClipElements.Clear();
            }
        }

        public virtual void FillPath()
        {
            PaintPath(PathPaintMode.Fill);
        }

        public virtual void FillPathEvenOdd()
        {
            PaintPath(PathPaintMode.FillEvenOdd);
        }

        public virtual void SetFillGray(CharacterCodeValue gray)
        {
            canvasState.SetFillColor(new GrayColor(gray.ToDouble()));
        }

        public virtual void SetStrokeGray(CharacterCodeValue gray)
        {
            canvasState.SetStrokeColor(new GrayColor(gray.ToDouble()));
        }

        /// <summary>
        /// Copies only the entries present in the named graphics-state parameter set onto the
        /// current state. Absent entries leave the current values unchanged. Each value is written
        /// through a CanvasState setter, so RestoreGraphicsState undoes it.
        /// </summary>
        public virtual void ApplyGraphicsStateDictionary(NameObject name)
        {
            ExtGStateParameters parameters = resources.GetGraphicsState(name.Symbol);
            if (parameters.GetBlendMode().HasValue)
            {
                canvasState.SetBlendMode(parameters.GetBlendMode().Value);
            }
            if (parameters.GetSoftMask() != null)
            {
                canvasState.SetSoftMask(parameters.GetSoftMask());
            }
            if (parameters.GetBlackGeneration() != null)
            {
                canvasState.SetBlackGeneration(parameters.GetBlackGeneration());
            }
            if (parameters.GetLineWidth().HasValue)
            {
                canvasState.SetLineWidth(parameters.GetLineWidth().Value);
            }
            if (parameters.Font != null)
            {
                // A font entry sets both the font program and its size in one step.
                canvasState.SetFont(parameters.Font.Font, parameters.Font.Size);
            }
            if (parameters.GetUndercolorRemoval() != null)
            {
                canvasState.SetUndercolorRemoval(parameters.GetUndercolorRemoval());
            }
            if (parameters.GetLineJoin().HasValue)
            {
                canvasState.SetLineJoin(parameters.GetLineJoin().Value);
            }
            if (parameters.GetDashPattern() != null)
            {
                canvasState.SetDashPattern(parameters.GetDashPattern().GetLengths(), parameters.GetDashPattern().GetPhase());
            }
            if (parameters.GetLineCap().HasValue)
            {
                canvasState.SetLineCap(parameters.GetLineCap().Value);
            }
            if (parameters.GetFlatness().HasValue)
            {
                canvasState.SetFlatness(parameters.GetFlatness().Value);
            }
            if (parameters.GetMiterLimit().HasValue)
            {
                canvasState.SetMiterLimit(parameters.GetMiterLimit().Value);
            }
            if (parameters.GetStrokeAlpha().HasValue)
            {
                canvasState.SetStrokeAlpha(parameters.GetStrokeAlpha().Value);
            }
            if (parameters.GetFillOverprint().HasValue)
            {
                canvasState.SetFillOverprint(parameters.GetFillOverprint().Value);
            }
            if (parameters.GetFillAlpha().HasValue)
            {
                canvasState.SetFillAlpha(parameters.GetFillAlpha().Value);
            }
            if (parameters.GetRenderingIntent().HasValue)
            {
                canvasState.SetRenderingIntent(parameters.GetRenderingIntent().Value);
            }
            if (parameters.GetAlphaIsShape().HasValue)
            {
                canvasState.SetAlphaIsShape(parameters.GetAlphaIsShape().Value);
            }
            if (parameters.GetHalftone() != null)
            {
                canvasState.SetHalftone(parameters.GetHalftone());
            }
            if (parameters.GetTextKnockout().HasValue)
            {
                canvasState.SetTextKnockout(parameters.GetTextKnockout().Value);
            }
            if (parameters.GetStrokeAdjustment().HasValue)
            {
                canvasState.SetStrokeAdjustment(parameters.GetStrokeAdjustment().Value);
            }
            // When the dictionary has a stroke overprint but no fill overprint, the stroke value
            // is also applied to fill overprint. When both are present, each keeps its own value;
            // fill overprint was already set above.
            if (parameters.GetStrokeOverprint().HasValue)
            {
                if (parameters.GetFillOverprint().HasValue)
                {
                    canvasState.SetStrokeOverprint(parameters.GetStrokeOverprint().Value);
                }
                else
                {
                    canvasState.SetStrokeOverprint(parameters.GetStrokeOverprint().Value);
                    canvasState.SetFillOverprint(parameters.GetStrokeOverprint().Value);
                }
            }
            if (parameters.GetOverprintMode().HasValue)
            {
                canvasState.SetOverprintMode(parameters.GetOverprintMode().Value);
            }
            if (parameters.TransferFunction != null)
            {
                canvasState.SetTransferFunction(parameters.TransferFunction);
            }
            if (parameters.GetHalftoneOrigin() != null)
            {
                canvasState.SetHalftoneOrigin(parameters.GetHalftoneOrigin());
            }
        }

        public virtual void ClosePath()
        {
            // Closes the current subpath without painting it. The path stays in the builder for a
            // later painting operator.
            pathBuilder.ClosePath();
        }

        public virtual void SetLineWidth(CharacterCodeValue width)
        {
            canvasState.SetLineWidth(width.ToDouble());
        }

        public virtual void SetLineCapStyle(PdfInteger style)
        {
            // The integer operand is cast directly to the enum that SetLineCap takes. Its range is
            // not checked here.
            canvasState.SetLineCap((TextRenderMode)style.ToInt32());
        }

        public virtual void SetLineJoinStyle(PdfInteger style)
        {
            // The integer operand is cast directly to LineJoinStyle without a range check.
            canvasState.SetLineJoin((LineJoinStyle)style.ToInt32());
        }

        public virtual void SetFillCmyk(CharacterCodeValue cyan, CharacterCodeValue magenta, CharacterCodeValue yellow, CharacterCodeValue black)
        {
            canvasState.SetFillColor(new CmykColor(cyan.ToDouble(), magenta.ToDouble(), yellow.ToDouble(), black.ToDouble()));
        }

        public virtual void SetStrokeCmyk(CharacterCodeValue cyan, CharacterCodeValue magenta, CharacterCodeValue yellow, CharacterCodeValue black)
        {
            canvasState.SetStrokeColor(new CmykColor(cyan.ToDouble(), magenta.ToDouble(), yellow.ToDouble(), black.ToDouble()));
        }

        public virtual void MoveTo(CharacterCodeValue x, CharacterCodeValue y)
        {
            pathBuilder.MoveTo(x.ToDouble(), y.ToDouble());
        }

        public virtual void LineTo(CharacterCodeValue x, CharacterCodeValue y)
        {
            pathBuilder.LineTo(x.ToDouble(), y.ToDouble());
        }

        public virtual void SetMiterLimit(CharacterCodeValue limit)
        {
            canvasState.SetMiterLimit(limit.ToDouble());
        }

        /// <summary>
        /// NoPaint still goes through PaintPath. This is how a clip-only sequence (clip operator
        /// followed by end-path) takes the path and applies the pending clip.
        /// </summary>
        public virtual void EndPath()
        {
            PaintPath(PathPaintMode.NoPaint);
        }

        /// <summary>
        /// Each push must be matched by a RestoreGraphicsState pop, or the state stack will drift for the
        /// rest of the page.
        /// </summary>
        public virtual void SaveGraphicsState()
        {
            canvasState.PushState();
        }

        public virtual void RestoreGraphicsState()
        {
            canvasState.PopState();
        }

        public virtual void AppendRectangle(CharacterCodeValue x1, CharacterCodeValue y1, CharacterCodeValue x2, CharacterCodeValue y2)
        {
            // The four operands go straight to the builder's rectangle method, which adds the
            // rectangle as a subpath of the current path.
            pathBuilder.AppendRectangle(x1.ToDouble(), y1.ToDouble(), x2.ToDouble(), y2.ToDouble());
        }

        public virtual void SetFillRgb(CharacterCodeValue red, CharacterCodeValue green, CharacterCodeValue blue)
        {
            canvasState.SetFillColor(new RgbColor(red.ToDouble(), green.ToDouble(), blue.ToDouble()));
        }

        public virtual void SetStrokeRgb(CharacterCodeValue red, CharacterCodeValue green, CharacterCodeValue blue)
        {
            canvasState.SetStrokeColor(new RgbColor(red.ToDouble(), green.ToDouble(), blue.ToDouble()));
        }

        public virtual void SetRenderingIntent(RenderingIntent intent)
        {
            // Converts one enum to the other with a plain cast.
            canvasState.SetRenderingIntent((RenderingIntentMode)intent);
        }

        public virtual void CloseAndStroke()
        {
            pathBuilder.ClosePath();
            PaintPath(PathPaintMode.Stroke);
        }

        public virtual void Stroke()
        {
            PaintPath(PathPaintMode.Stroke);
        }

        /// <summary>
        /// Builds a color from the operands in whatever space the current fill color uses, so the
        /// space must be chosen first (SetFillColorSpaceByName). The number of operands is not
        /// checked against the space here.
        /// </summary>
        public virtual void SetFillColorArray(CharacterCodeValue[] components)
        {
            double[] values = new double[components.Length];
            for (int index = 0; index < components.Length; index++)
            {
                values[index] = components[index].ToDouble();
            }
            canvasState.SetFillColor(canvasState.GetCurrentState().GetFillColor().ColorSpace.CreateColor(values));
        }

        /// <summary>
        /// Non-virtual wrapper. An override of SetFillColorArray also changes this call.
        /// </summary>
        public void SetFillColorValues(CharacterCodeValue[] components)
        {
            SetFillColorArray(components);
        }

        /// <summary>
        /// Valid only when the current fill space is Pattern, which is checked first. The
        /// components may be empty and are kept with the pattern resource in one pattern color.
        /// </summary>
        public virtual void SetFillColorWithPattern(CharacterCodeValue[] components, NameObject patternName)
        {
            if (!canvasState.GetCurrentState().GetFillColor().ColorSpace.IsPattern())
            {
                throw new Exception(StringLookup.GetMessage(46804));
            }
            double[] values = new double[components.Length];
            ContextHolder pattern;
            for (int index = 0; index < components.Length; index++)
            {
                values[index] = components[index].ToDouble();
            }
            pattern = resources.GetPattern(patternName.Symbol);
            // A pattern name not found in the resources throws, and the fill color is left
            // unchanged.
            if (pattern == null)
            {
                throw new Exception(StringLookup.GetMessage(46960) + patternName.Name + StringLookup.GetMessage(46644));
            }
            canvasState.SetFillColor(canvasState.GetCurrentState().GetFillColor().ColorSpace.AsPatternSpace().CreatePatternColor(values, pattern));
        }

        /// <summary>
        /// Stroke counterpart of SetFillColorArray. The color is read in the space of the current
        /// stroke color.
        /// </summary>
        public virtual void SetStrokeColorArray(CharacterCodeValue[] components)
        {
            double[] values = new double[components.Length];
            for (int index = 0; index < components.Length; index++)
            {
                values[index] = components[index].ToDouble();
            }
            canvasState.SetStrokeColor(canvasState.GetCurrentState().GetStrokeColor().ColorSpace.CreateColor(values));
        }

        public void SetStrokeColorValues(CharacterCodeValue[] components)
        {
            SetStrokeColorArray(components);
        }

        /// <summary>
        /// Stroke counterpart of SetFillColorWithPattern. It needs the stroke space to be Pattern
        /// and the named pattern to exist.
        /// </summary>
        public virtual void SetStrokeColorWithPattern(CharacterCodeValue[] components, NameObject patternName)
        {
            if (!canvasState.GetCurrentState().GetStrokeColor().ColorSpace.IsPattern())
            {
                throw new Exception(StringLookup.GetMessage(46982));
            }
            double[] values = new double[components.Length];
            ContextHolder pattern;
            for (int index = 0; index < components.Length; index++)
            {
                values[index] = components[index].ToDouble();
            }
            pattern = resources.GetPattern(patternName.Symbol);
            if (pattern == null)
            {
                throw new Exception(StringLookup.GetMessage(46960) + patternName.Name + StringLookup.GetMessage(46644));
            }
            canvasState.SetStrokeColor(canvasState.GetCurrentState().GetStrokeColor().ColorSpace.AsPatternSpace().CreatePatternColor(values, pattern));
        }

        /// <summary>
        /// Paints a named shading over the current clip with the current transform and paint state.
        /// The path builder and pending clip are not touched.
        /// </summary>
        public void PaintShading(NameObject name)
        {
            Shading shading = resources.GetShading(name.Symbol);
            if (shading == null)
            {
                throw new Exception(StringLookup.GetMessage(47144) + name.Name + StringLookup.GetMessage(46644));
            }
            ShadingElement element = new ShadingElement(documentContext, canvasState.GetCurrentState().GetTransform(), canvasState.GetCurrentState().GetClip(), canvasState.GetCurrentState().GetPaintState(), shading);
            DrawShading(element);
        }

        public virtual void NextLine()
        {
            if (!inTextObject)
            {
                throw new Exception(StringLookup.GetMessage(47166));
            }
            MoveToNextLine();
        }

        /// <summary>
        /// Moves down by the current leading in text space. For example, with a line matrix
        /// translated to (72, 700), no scaling, and leading 14, the new line starts at (72, 686).
        /// </summary>
        private void MoveToNextLine()
        {
            TranslateTextLine(0d, -canvasState.GetCurrentState().GetLeading());
        }

        public virtual void SetCharacterSpacing(CharacterCodeValue spacing)
        {
            canvasState.SetCharSpacing(spacing.ToDouble());
        }

        public virtual void MoveTextByOffset(CharacterCodeValue offsetX, CharacterCodeValue offsetY)
        {
            if (!inTextObject)
            {
                throw new Exception(StringLookup.GetMessage(47166));
            }
            TranslateTextLine(offsetX.ToDouble(), offsetY.ToDouble());
        }

        /// <summary>
        /// Premultiplies a translation onto the line matrix, so the offset is measured in text
        /// space (it is scaled and rotated by the line matrix). The result becomes both the new
        /// line matrix and the new text matrix, which drops any advance from strings shown on the
        /// previous line.
        /// </summary>
        private void TranslateTextLine(double offsetX, double offsetY)
        {
            Matrix lineMatrix = new Matrix(1d, 0d, 0d, 1d, offsetX, offsetY) * currentMatrix;
            currentMatrix = lineMatrix;
            canvasState.SetTextMatrix(lineMatrix);
        }

        /// <summary>
        /// Sets the leading to minus the vertical offset before moving. For example, an offset of
        /// (0, -14) stores leading 14, so a later NextLine moves by the same amount.
        /// </summary>
        public virtual void MoveToNextLineWithOffset(CharacterCodeValue offsetX, CharacterCodeValue offsetY)
        {
            if (!inTextObject)
            {
                throw new Exception(StringLookup.GetMessage(47166));
            }
            canvasState.SetLeading(-offsetY.ToDouble());
            TranslateTextLine(offsetX.ToDouble(), offsetY.ToDouble());
        }

        /// <summary>
        /// Resolves the font name through the page resources. A missing font throws instead of
        /// keeping the previous font.
        /// </summary>
        public virtual void SetFont(NameObject fontName, CharacterCodeValue size)
        {
            FontProgramBase font = resources.GetFont(fontName.Symbol);
            if (font == null)
            {
                throw new Exception(StringLookup.GetMessage(47228) + fontName.Symbol.Name + StringLookup.GetMessage(46644));
            }
            canvasState.SetFont(font, size.ToDouble());
        }

        /// <summary>
        /// Shows one string with no extra adjustment. It is only allowed between EnterTextObject
        /// and ExitTextObject.
        /// </summary>
        public virtual void ShowTextBytes(PdfNameObject text)
        {
            if (!inTextObject)
            {
                throw new Exception(StringLookup.GetMessage(47166));
            }
            ShowString(text.GetBytes());
        }

        private void ShowString(byte[] bytes)
        {
            ShowStringWithAdjustment(bytes, 0d);
        }

        /// <summary>
        /// Shared by every show-text path. It draws the decoded glyphs at the current text matrix
        /// and then advances that matrix horizontally by the amount TextAdvance computes from the
        /// font, codes, adjustment and spacing state.
        /// </summary>
        private void ShowStringWithAdjustment(byte[] bytes, double adjustment)
        {
            if (canvasState.GetCurrentState().Font == null)
            {
                throw new Exception(StringLookup.GetMessage(47244));
            }
            GraphicsState state = canvasState.GetCurrentState();
            FontProgramBase font = state.Font;
            // An empty string with zero adjustment does nothing. With a nonzero adjustment, only
            // the text matrix moves, by the amount computed for no glyphs, so number entries in a
            // text array still shift the next string.
            if (bytes.Length == 0)
            {
                if (adjustment == 0d)
                {
                    return;
                }
                double offset = TextAdvance.Compute(font, Array.Empty<CharacterCode>(), adjustment, state.GetFontSize(), state.GetCharSpacing(), state.GetWordSpacing(), state.GetHorizontalScaling());
                Matrix shift = new Matrix(1d, 0d, 0d, 1d, offset, 0d);
                canvasState.SetTextMatrix(shift * canvasState.GetCurrentState().GetTextMatrix());
                return;
            }
            // Render modes 4 to 7 add text to the clipping path, so those elements are also kept
            // for ExitTextObject. They are still drawn normally below.
            bool addsToClip = canvasState.GetCurrentState().GetTextRenderMode() >= 4;
            CharacterCode[] codes;
            font.DecodeCharacters(bytes, out codes);
            GlyphRun glyphRun = new GlyphRun(codes);
            ColoredElement element = new ColoredElement(documentContext, new Matrix(canvasState.GetCurrentState().GetTransform()), canvasState.GetCurrentState().GetClip(), glyphRun, new Matrix(canvasState.GetCurrentState().GetTextMatrix()), canvasState.GetCurrentState().GetTextPaint());
            if (addsToClip)
            {
                textClipElements.Add(element);
            }
            // Drawing happens before the advance, so the glyphs sit at the position the text
            // matrix had when the string began.
            DrawText(element);
            // The advance uses the font, size and spacing captured in state at the start of the
            // call, so setter calls made by DrawText do not affect this string's advance.
            double advance = TextAdvance.Compute(font, codes, adjustment, state.GetFontSize(), state.GetCharSpacing(), state.GetWordSpacing(), state.GetHorizontalScaling());
            Matrix advanceMatrix = new Matrix(1d, 0d, 0d, 1d, advance, 0d);
            // The translation is applied on the left, so the advance is in text space and follows
            // any scaling or rotation in the text matrix. The line matrix is not updated.
            canvasState.SetTextMatrix(advanceMatrix * canvasState.GetCurrentState().GetTextMatrix());
        }

        /// <summary>
        /// Every painting operator ends here. It takes the built path, wraps it with the current
        /// transform, clip and a paint state for the mode, applies any pending clip, and draws it
        /// if the element is painted.
        /// </summary>
        private void PaintPath(PathPaintMode mode)
        {
            PathGeometry geometry = pathBuilder.TakePath();
            bool hasPendingClip = pendingClipMode != PendingClipMode.None;
            // The element reads the clip before a pending clip from this same path is added, so
            // the path is painted under the old clip. The new clip affects only later drawing.
            PathElement element = new PathElement(documentContext, canvasState.GetCurrentState().GetTransform(), canvasState.GetCurrentState().GetClip(), canvasState.GetCurrentState().GetPathPaint(mode), geometry);
            if (hasPendingClip)
            {
                ClipElement clip = new ClipElement(element, pendingClipMode == PendingClipMode.EvenOdd ? FillRule.EvenOdd : FillRule.NonZero);
                canvasState.AddClip(clip);
                pendingClipMode = PendingClipMode.None;
            }
            // Whether the element is drawn depends on IsPainted. A NoPaint path can still have
            // produced a clip above.
            if (element.IsPainted())
            {
                DrawPath(element);
            }
        }

        /// <summary>
        /// Merges the array into alternating runs before showing anything. Adjacent strings join
        /// into one byte run and adjacent numbers add together; entries of other types are skipped.
        /// For example, [(AB) -120 -30 (C) (D)] becomes AB, -150, CD.
        /// </summary>
        public virtual void ShowTextArray(WidthArray items)
        {
            if (!inTextObject)
            {
                throw new Exception(StringLookup.GetMessage(47166));
            }
            List<object> segments = new List<object>();
            foreach (PdfObject item in items)
            {
                if (item is PdfNameObject)
                {
                    // A string starts a new byte run at the beginning or after a number. Otherwise
                    // its bytes join the run before it.
                    if (segments.Count == 0 || segments[segments.Count - 1] is double)
                    {
                        segments.Add(new List<byte>(item.AsString().GetBytes()));
                    }
                    else
                    {
                        ((List<byte>)segments[segments.Count - 1]).AddRange(item.AsString().GetBytes());
                    }
                }
                else if (item is CharacterCodeValue)
                {
                    // A number starts a new entry at the beginning or after a byte run. Otherwise
                    // it is added to the number before it.
                    if (segments.Count == 0 || segments[segments.Count - 1] is List<byte>)
                    {
                        segments.Add(item.AsNumber().ToDouble());
                    }
                    else
                    {
                        segments[segments.Count - 1] = (double)segments[segments.Count - 1] + item.AsNumber().ToDouble();
                    }
                }
            }
            // Each byte run is shown together with the number after it, if there is one. A leading
            // number is applied alone through the empty-string path. In the example, AB is shown
            // with -150 (index moves by 2), then CD with 0 (index moves by 1) ends the loop.
            int index = 0;
            while (index < segments.Count)
            {
                if (segments[index] is double)
                {
                    ShowStringWithAdjustment(Array.Empty<byte>(), (double)segments[index]);
                    index++;
                }
                else
                {
                    double? adjustment = null;
                    if (index != segments.Count - 1)
                    {
                        // Because runs alternate, the entry after a byte run is always a number,
                        // so this cast holds.
                        adjustment = (double)segments[index + 1];
                    }
                    ShowStringWithAdjustment(((List<byte>)segments[index]).ToArray(), adjustment.HasValue ? adjustment.Value : 0d);
                    index += adjustment.HasValue ? 2 : 1;
                }
            }
        }

        public virtual void SetLeading(CharacterCodeValue leading)
        {
            canvasState.SetLeading(leading.ToDouble());
        }

        /// <summary>
        /// Replaces both the line matrix and the text matrix outright instead of multiplying onto
        /// them.
        /// </summary>
        public virtual void SetTextMatrix(CharacterCodeValue m11, CharacterCodeValue m12, CharacterCodeValue m21, CharacterCodeValue m22, CharacterCodeValue offsetX, CharacterCodeValue offsetY)
        {
            if (!inTextObject)
            {
                throw new Exception(StringLookup.GetMessage(47166));
            }
            Matrix textMatrix = new Matrix(m11.ToDouble(), m12.ToDouble(), m21.ToDouble(), m22.ToDouble(), offsetX.ToDouble(), offsetY.ToDouble());
            currentMatrix = textMatrix;
            canvasState.SetTextMatrix(textMatrix);
        }

        /// <summary>
        /// Only modes 0 to 7 are accepted. For example, 8 throws with the value added to the
        /// message, and the current mode is kept.
        /// </summary>
        public virtual void SetRenderMode(PdfInteger mode)
        {
            if (mode.ToInt32() >= 0 && mode.ToInt32() <= 7)
            {
                canvasState.SetTextRenderMode(mode.ToInt32());
                return;
            }
            string message = StringLookup.GetMessage(47328);
            int value = mode.ToInt32();
            throw new Exception(message + value.ToString());
        }

        public virtual void SetTextRise(CharacterCodeValue value)
        {
            canvasState.SetTextRise(value.ToDouble());
        }

        public virtual void SetWordSpacing(CharacterCodeValue spacing)
        {
            canvasState.SetWordSpacing(spacing.ToDouble());
        }

        public virtual void SetHorizontalScaling(CharacterCodeValue scaling)
        {
            canvasState.SetHorizontalScaling(scaling.ToDouble());
        }

        /// <summary>
        /// The boolean passed to the builder chooses which endpoint is repeated as a control point.
        /// This method passes true and AppendCurveReplicatingEnd passes false, with the same four
        /// operands.
        /// </summary>
        public virtual void AppendCurveReplicatingStart(CharacterCodeValue x1, CharacterCodeValue y1, CharacterCodeValue x2, CharacterCodeValue y2)
        {
            pathBuilder.CurveToWithReplicatedPoint(x1.ToDouble(), y1.ToDouble(), x2.ToDouble(), y2.ToDouble(), true);
        }

        public virtual void SetFlatness(CharacterCodeValue flatness)
        {
            canvasState.SetFlatness(flatness.ToDouble());
        }

        /// <summary>
        /// Only records the request. The clip is applied by the next painting operator, including
        /// EndPath.
        /// </summary>
        public virtual void SetPendingClipNonZero()
        {
            pendingClipMode = PendingClipMode.NonZero;
        }

        public virtual void SetPendingClipEvenOdd()
        {
            pendingClipMode = PendingClipMode.EvenOdd;
        }

        public virtual void AppendCurveReplicatingEnd(CharacterCodeValue x1, CharacterCodeValue y1, CharacterCodeValue x2, CharacterCodeValue y2)
        {
            pathBuilder.CurveToWithReplicatedPoint(x1.ToDouble(), y1.ToDouble(), x2.ToDouble(), y2.ToDouble(), false);
        }

        /// <summary>
        /// Moves to the next line using the current leading, then shows the string. It needs an
        /// open text object.
        /// </summary>
        public virtual void ShowTextNextLineBytes(PdfNameObject text)
        {
            if (!inTextObject)
            {
                throw new Exception(StringLookup.GetMessage(47166));
            }
            MoveToNextLine();
            ShowString(text.GetBytes());
        }

        /// <summary>
        /// Sets word spacing, then character spacing, then moves to the next line and shows the
        /// string. Both spacings stay in the state afterwards.
        /// </summary>
        public void SetSpacingAndShowText(CharacterCodeValue wordSpacing, CharacterCodeValue charSpacing, PdfNameObject text)
        {
            if (!inTextObject)
            {
                throw new Exception(StringLookup.GetMessage(47166));
            }
            canvasState.SetWordSpacing(wordSpacing.ToDouble());
            canvasState.SetCharSpacing(charSpacing.ToDouble());
            MoveToNextLine();
            ShowString(text.GetBytes());
        }

        /// <summary>
        /// Begins an inline image. A second call before EndInlineImage throws, so inline images
        /// cannot nest.
        /// </summary>
        public virtual void BeginInlineImage()
        {
            if (inInlineImage)
            {
                throw new Exception(StringLookup.GetMessage(47390));
            }
            inInlineImage = true;
        }

        /// <summary>
        /// Stores the parsed inline dictionary for EndInlineImage. It fails unless BeginInlineImage
        /// was called first.
        /// </summary>
        public virtual void SetInlineImageDictionary(DictionaryObject dictionary)
        {
            if (!inInlineImage)
            {
                throw new Exception(StringLookup.GetMessage(47474));
            }
            inlineImageDictionary = dictionary;
        }

        /// <summary>
        /// Rebuilds a normal image XObject from the inline dictionary and data bytes, then draws
        /// it. Abbreviated keys and names are expanded to their full forms, and named color spaces
        /// are resolved through the resources.
        /// </summary>
        public virtual void EndInlineImage(PdfNameObject data)
        {
            if (!inInlineImage)
            {
                throw new Exception(StringLookup.GetMessage(47574));
            }
            if (inlineImageDictionary == null)
            {
                throw new Exception(StringLookup.GetMessage(47694));
            }
            PdfInteger width = null;
            PdfInteger height = null;
            PdfInteger bitsPerComponent = null;
            PdfObject colorSpace = null;
            WidthArray decode = null;
            PdfObject filter = null;
            PdfObject decodeParameters = null;
            NameObject intent = null;
            BooleanObject imageMask = null;
            BooleanObject interpolate = null;
            DictionaryObject imageDictionary;
            ChunkedBuffer buffer;
            PdfStream stream;
            ImageData image;
            // Each field accepts both its full and its abbreviated key. If both appear, the one
            // enumerated last wins. Keys not listed here are dropped.
            foreach (CMapOperator key in inlineImageDictionary.GetKeys())
            {
                if (key == CMapOperator.Width || key == CMapOperator.ShortWidth)
                {
                    width = inlineImageDictionary.GetInteger(key);
                }
                else if (key == CMapOperator.BitsPerComponent || key == CMapOperator.ShortBitsPerComponent)
                {
                    bitsPerComponent = inlineImageDictionary.GetInteger(key);
                }
                else if (key == CMapOperator.Height || key == CMapOperator.ShortHeight)
                {
                    height = inlineImageDictionary.GetInteger(key);
                }
                else if (key == CMapOperator.ColorSpace || key == CMapOperator.ShortColorSpace)
                {
                    colorSpace = inlineImageDictionary.GetObject(key);
                }
                else if (key == CMapOperator.Decode || key == CMapOperator.ShortDecode)
                {
                    decode = inlineImageDictionary.GetArray(key);
                }
                else if (key == CMapOperator.Filter || key == CMapOperator.ShortFilter)
                {
                    filter = inlineImageDictionary.GetObject(key);
                }
                else if (key == CMapOperator.DecodeParms || key == CMapOperator.ShortDecodeParms)
                {
                    decodeParameters = inlineImageDictionary.GetObject(key);
                }
                else if (key == CMapOperator.Intent)
                {
                    intent = inlineImageDictionary.GetName(key);
                }
                else if (key == CMapOperator.ImageMask || key == CMapOperator.ShortImageMask)
                {
                    imageMask = inlineImageDictionary.GetBoolean(key);
                }
                else if (key == CMapOperator.Interpolate || key == CMapOperator.ShortInterpolate)
                {
                    interpolate = inlineImageDictionary.GetBoolean(key);
                }
            }
            // The inline state is cleared before any conversion that can throw. A failed image
            // therefore does not leave the device stuck in inline-image mode.
            inlineImageDictionary.Clear();
            inInlineImage = false;
            inlineImageDictionary = null;
            // Only color space names are expanded, for example ShortRgb becomes DeviceRGB.
            // Array-valued color spaces are passed on unchanged.
            if (colorSpace != null && colorSpace.IsName())
            {
                if (colorSpace.AsName().Symbol == CMapOperator.ShortRgb)
                {
                    colorSpace = new NameObject(CMapOperator.DeviceRGB);
                }
                else if (colorSpace.AsName().Symbol == CMapOperator.ShortCmyk)
                {
                    colorSpace = new NameObject(CMapOperator.DeviceCMYK);
                }
                else if (colorSpace.AsName().Symbol == CMapOperator.ShortGray)
                {
                    colorSpace = new NameObject(CMapOperator.DeviceGray);
                }
            }
            // Only a single filter name is expanded. A filter array keeps whatever names it holds.
            if (filter != null && filter.IsName())
            {
                if (filter.AsName().Symbol == CMapOperator.ShortAsciiHex)
                {
                    filter = new NameObject(CMapOperator.ASCIIHexDecode);
                }
                else if (filter.AsName().Symbol == CMapOperator.ShortAscii85)
                {
                    filter = new NameObject(CMapOperator.ASCII85Decode);
                }
                else if (filter.AsName().Symbol == CMapOperator.ShortLzw)
                {
                    filter = new NameObject(CMapOperator.LZWDecode);
                }
                else if (filter.AsName().Symbol == CMapOperator.ShortFlate)
                {
                    filter = new NameObject(CMapOperator.FlateDecode);
                }
                else if (filter.AsName().Symbol == CMapOperator.ShortRunLength)
                {
                    filter = new NameObject(CMapOperator.RunLengthDecode);
                }
                else if (filter.AsName().Symbol == CMapOperator.ShortCcittFax)
                {
                    filter = new NameObject(CMapOperator.CCITTFaxDecode);
                }
                else if (filter.AsName().Symbol == CMapOperator.ShortDct)
                {
                    filter = new NameObject(CMapOperator.DCTDecode);
                }
            }
            // A name that is not one of the three device spaces is treated as a resource key. The
            // name is replaced by the resolved space's definition object, because the rebuilt
            // stream cannot rely on this page's resources. A missing key throws.
            if (colorSpace != null && colorSpace.IsName()
                && colorSpace.AsName().Symbol != CMapOperator.DeviceGray
                && colorSpace.AsName().Symbol != CMapOperator.DeviceRGB
                && colorSpace.AsName().Symbol != CMapOperator.DeviceCMYK)
            {
                ColorSpace namedColorSpace = resources.GetColorSpace(colorSpace.AsName().Symbol);
                if (namedColorSpace == null)
                {
                    throw new Exception(StringLookup.GetMessage(46614) + colorSpace.AsName().Symbol?.ToString() + StringLookup.GetMessage(46644));
                }
                colorSpace = namedColorSpace.GetDefinition().ToPdfObject();
            }
            // The new dictionary uses only full key names and contains only entries that were
            // present, plus Length and Subtype.
            imageDictionary = new DictionaryObject();
            if (width != null)
            {
                imageDictionary.Set(CMapOperator.Width, width);
            }
            if (height != null)
            {
                imageDictionary.Set(CMapOperator.Height, height);
            }
            if (bitsPerComponent != null)
            {
                imageDictionary.Set(CMapOperator.BitsPerComponent, bitsPerComponent);
            }
            if (colorSpace != null)
            {
                imageDictionary.Set(CMapOperator.ColorSpace, colorSpace);
            }
            if (decode != null)
            {
                imageDictionary.Set(CMapOperator.Decode, decode);
            }
            if (decodeParameters != null)
            {
                imageDictionary.Set(CMapOperator.DecodeParms, decodeParameters);
            }
            if (intent != null)
            {
                imageDictionary.Set(CMapOperator.Intent, intent);
            }
            if (imageMask != null)
            {
                imageDictionary.Set(CMapOperator.ImageMask, imageMask);
            }
            if (interpolate != null)
            {
                imageDictionary.Set(CMapOperator.Interpolate, interpolate);
            }
            if (filter != null)
            {
                imageDictionary.Set(CMapOperator.Filter, filter);
            }
            // Length is the raw data length. For example, 150 data bytes give Length 150, and
            // exactly those 150 bytes are copied into the buffer.
            imageDictionary.Set(CMapOperator.Length, new PdfInteger(data.GetBytes().Length));
            imageDictionary.Set(CMapOperator.Subtype, new NameObject(CMapOperator.Image));
            buffer = new ChunkedBuffer(data.GetBytes().Length);
            ChunkedBuffer.CopyFromArray(data.GetBytes(), 0, buffer, 0L, data.GetBytes().Length);
            stream = new PdfStream(imageDictionary, buffer, null);
            // The stream is turned into image data through the same stream path as other images,
            // then drawn with the current transform, clip and paint state.
            image = ImageData.Create(ImageStream.CreateFromPOS(stream).GetImage());
            DrawImage(new ImageElement(documentContext, canvasState.GetCurrentState().GetTransform(), canvasState.GetCurrentState().GetClip(), canvasState.GetCurrentState().GetPaintState(), image));
        }

        /// <summary>
        /// None means no clip operator is waiting. The other two values give the fill rule for the
        /// clip PaintPath will add.
        /// </summary>
        private enum PendingClipMode
        {
            None,
            NonZero,
            EvenOdd
        }
    }
}
