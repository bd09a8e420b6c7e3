using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Asn1Values;
using Chunking;
using ClipElements;
using Clipping;
using ColorModel;
using Colors;
using ColorSpaces;
using ContentOperations;
using DictionaryTypes;
using ElementChildren;
using Elements;
using ExtGStates;
using Filters;
using FormElements;
using Geometry;
using ImageElements;
using KeyModels;
using ObjectKinds;
using ObjectTypes;
using PageItems;
using Painting;
using PathElements;
using Paths;
using PdfStreams;
using PostScriptElements;
using RenderContexts;
using ShadingElements;
using TextElements;
using TextRendering;
using Writing;
using PdfReferences;
using NameObject = Document.Names.NameObject;

namespace ContentStreams
{
    /// <summary>
    /// Writes a content stream back from the elements the content layer read: each element between
    /// a save and a restore, with its clip, its transform and the state it was drawn with, and marked
    /// content around the elements it holds. The fonts, XObjects and other resources the content
    /// names are found in the resource dictionary, or added to it under a new name. GraphicsWriter's
    /// method names don't all say the operator they write, so each call says it.
    /// </summary>
    internal class PageContentWriter
    {
        private readonly GraphicsWriter writer = new GraphicsWriter();

        private readonly DictionaryObject resources;

        /// <summary>
        /// From the space the elements were recorded in (the page's) to the space of the content
        /// written, and the number of clips the content starts with, which it doesn't write.
        /// </summary>
        private readonly Matrix toContent;

        private readonly int inheritedClips;

        /// <summary>
        /// The names given to what the content makes anew (images from bitmaps, graphics states), so
        /// each is added once.
        /// </summary>
        private readonly Dictionary<object, NameObject> made = new Dictionary<object, NameObject>();

        private PageContentWriter(DictionaryObject resources, Matrix toContent, int inheritedClips)
        {
            this.resources = resources;
            this.toContent = toContent;
            this.inheritedClips = inheritedClips;
        }

        public static byte[] Write(RenderContext content, DictionaryObject resources)
        {
            PageContentWriter page = new PageContentWriter(resources, Matrix.Identity(), 0);
            page.WriteChildren(content.GetObject());
            return page.ToBytes();
        }

        /// <summary>
        /// Writes back the content of each form under the collection that was changed since it was
        /// read, in the form's own space (the state it was drawn with undone) and into its own
        /// resources.
        /// </summary>
        public static void WriteForms(ElementCollection collection)
        {
            foreach (ElementChild child in collection)
            {
                if (child is ElementCollection inner)
                {
                    WriteForms(inner);
                    continue;
                }
                RenderContext content = (child as WatermarkPainter)?.GetKeyObject();
                if (content == null)
                    continue;
                WriteForms(content.GetObject());
                if (!content.IsModified)
                    continue;
                WatermarkPainter painter = (WatermarkPainter)child;
                DictionaryObject formResources = painter.Form.GetResources();
                if (formResources == null)
                {
                    formResources = new DictionaryObject();
                    painter.Form.Stream.GetDictionary().Set(CMapOperator.Resources, formResources);
                }
                PageContentWriter form = new PageContentWriter(formResources, Inverse(painter.GroupState.Transform), painter.GroupState.Clip.Clips.Count);
                form.WriteChildren(content.GetObject());
                painter.Form.Stream.SetDecodedData(ToBuffer(form.ToBytes()));
                content.IsModified = false;
            }
        }

        private static Matrix Inverse(Matrix m)
        {
            double determinant = m.A * m.D - m.B * m.C;
            return new Matrix(m.D / determinant, -m.B / determinant, -m.C / determinant, m.A / determinant, (m.C * m.F - m.D * m.E) / determinant, (m.B * m.E - m.A * m.F) / determinant);
        }

        private void WriteChildren(ElementCollection collection)
        {
            foreach (ElementChild child in collection)
            {
                if (child is PageItem item)
                    WriteMarkedContent(item);
                else if (child is ElementCollection inner)
                    WriteChildren(inner);
                else if (child is ElementGroup group)
                {
                    foreach (ElementSource element in group.Items)
                        WriteElement(element);
                }
                else
                    WriteElement(child.AsContentItem());
            }
        }

        /// <summary>
        /// A property list held by reference is named in the resources; a direct one is written in
        /// the stream.
        /// </summary>
        private void WriteMarkedContent(PageItem item)
        {
            if (item.Properties == null)
                writer.MarkContent(item.Tag); // BMC
            else if (item.Properties.Parent is PdfReference)
                writer.SetNamedFont(item.Tag, Name(CMapOperator.Properties, item.Properties, "MC")); // BDC
            else
                writer.SetFont(item.Tag, item.Properties); // BDC
            WriteChildren(item);
            writer.FillPath(); // EMC
        }

        private void WriteElement(ElementSource element)
        {
            writer.EndMarkedContent(); // q
            for (int index = inheritedClips; index < element.Clip.Clips.Count; index++)
                WriteClip(element.Clip.Clips[index]);
            writer.Transform(element.Transform * toContent); // cm
            switch (element)
            {
                case ColoredElement text:
                    WriteText(text);
                    break;
                case PathElement path:
                    WritePath(path);
                    break;
                case ImageElement image:
                    WritePaint(image.Paint, image.Paint.FillColor);
                    writer.SetExtGState(Name(CMapOperator.XObject, image.Image.Stream, "Im")); // Do
                    break;
                case ReportElements.ElementSource figure:
                    writer.SetExtGState(Name(figure.Image)); // Do
                    break;
                case ShadingElement shading:
                    WritePaint(shading.Paint, shading.Paint.FillColor);
                    writer.SetShading(Name(CMapOperator.Shading, shading.Shading.Dictionary, "Sh")); // sh
                    break;
                case PostScriptElement postScript:
                    writer.SetExtGState(Name(CMapOperator.XObject, postScript.Stream, "PS")); // Do
                    break;
                case WatermarkPainter form:
                    WriteAlpha(form.GroupState.FillAlpha, form.GroupState.StrokeAlpha, form.GroupState.BlendMode, form.GroupState.SoftMask);
                    writer.SetExtGState(Name(CMapOperator.XObject, form.Form.Stream, "Fm")); // Do
                    break;
            }
            writer.NextLine(); // Q
        }

        /// <summary>
        /// A path clip is written in the space of the content's start, its points moved by the
        /// transform it was drawn with; a clip of text is not written.
        /// </summary>
        private void WriteClip(ClipElement clip)
        {
            PathElement path = clip.Source as PathElement;
            if (path == null)
                return;
            WriteGeometry(path.Geometry, path.Transform * toContent);
            if (clip.Rule == FillRule.EvenOdd)
                writer.BeginInlineData(); // W*
            else
                writer.EndInlineImage(); // W
            writer.ClosePathStroke(); // n
        }

        private void WriteGeometry(PathGeometry geometry, Matrix transform)
        {
            foreach (PathFigure figure in geometry.Figures)
            {
                writer.LineTo(transform.Transform(figure.Start.X, figure.Start.Y)); // m
                foreach (Point2D[] segment in figure.Segments)
                {
                    if (segment.Length == 3)
                        writer.CurveTo(transform.Transform(segment[0].X, segment[0].Y), transform.Transform(segment[1].X, segment[1].Y), transform.Transform(segment[2].X, segment[2].Y)); // c
                    else
                        writer.MoveTo(transform.Transform(segment[0].X, segment[0].Y)); // l
                }
                if (figure.Closed)
                    writer.CloseSubpath(); // h
            }
        }

        private void WritePath(PathElement path)
        {
            PathPaint paint = path.Paint;
            WritePaint(paint, paint.FillColor);
            if (paint.IsStroked())
            {
                writer.SetTextLeading(paint.LineWidth); // w
                writer.SetLineCap(paint.LineCap); // J
                writer.SetLineJoin(paint.LineJoin); // j
                writer.SetMiterLimit(paint.MiterLimit); // M
                writer.SetDashPattern(paint.DashLengths, paint.DashPhase); // d
            }
            WriteGeometry(path.Geometry, Matrix.Identity());
            switch (paint.Mode)
            {
                case PathPaintMode.Stroke:
                    writer.FillAndStroke(); // S
                    break;
                case PathPaintMode.Fill:
                    writer.ClipPathEvenOdd(); // F
                    break;
                case PathPaintMode.FillEvenOdd:
                    writer.EndPathNoPaint(); // f*
                    break;
                case PathPaintMode.FillStroke:
                    writer.RestoreState(); // B
                    break;
                case PathPaintMode.FillStrokeEvenOdd:
                    writer.EndText(); // B*
                    break;
                default:
                    writer.ClosePathStroke(); // n
                    break;
            }
        }

        /// <summary>
        /// One text object: the font and the text state that differs from the initial one, the text
        /// matrix the run began at, then its codes.
        /// </summary>
        private void WriteText(ColoredElement text)
        {
            TextState state = text.TextState();
            WritePaint(state, text.GetColourSpace());
            writer.EndPath(); // BT
            writer.SetFontSize(Name(CMapOperator.Font, state.Font.FontObject(), "F"), state.FontSize); // Tf
            if (state.CharSpacing != 0d)
                writer.SetFlatness(state.CharSpacing); // Tc
            if (state.WordSpacing != 0d)
                writer.SetCharacterSpacing(state.WordSpacing); // Tw
            if (state.HorizontalScaling != 100d)
                writer.SetWordSpacing(state.HorizontalScaling); // Tz
            if (state.Leading != 0d)
                writer.AdjustWordSpacing(state.Leading); // TL
            if (state.Rise != 0d)
                writer.SetHorizontalScaling(state.Rise); // Ts
            if (state.RenderingMode() != TextRenderingMode.Fill)
                writer.SetTextRenderMode((int)state.RenderingMode()); // Tr
            writer.SetTextMatrix(text.TextMatrix); // Tm
            writer.WriteRawBytes(text.Glyphs.GetBytes()); // Tj
            writer.FillPathEvenOdd(); // ET
        }

        private void WritePaint(PaintState paint, Colors.Color fill)
        {
            WriteAlpha(paint.FillAlpha, paint.StrokeAlpha, paint.BlendMode, paint.SoftMask);
            WriteColor(fill, false);
            WriteColor(paint.StrokeColor, true);
        }

        /// <summary>
        /// A graphics state of the transparency, added only when it differs from the initial one.
        /// </summary>
        private void WriteAlpha(double fill, double stroke, BlendMode mode, PdfObject softMask)
        {
            if (fill == 1d && stroke == 1d && mode == BlendMode.Normal && softMask == null)
                return;
            Tuple<double, double, BlendMode, PdfObject> key = Tuple.Create(fill, stroke, mode, softMask);
            if (!made.TryGetValue(key, out NameObject name))
            {
                DictionaryObject state = new DictionaryObject();
                state.Set(CMapOperator.Type, new NameObject(CMapOperator.ExtGState));
                state.Set(CMapOperator.ca, new RealValue(fill));
                state.Set(CMapOperator.CA, new RealValue(stroke));
                if (mode != BlendMode.Normal)
                    state.Set(CMapOperator.BM, new NameObject(mode.ToString()));
                state.Set(CMapOperator.SMask, softMask);
                name = Name(CMapOperator.ExtGState, state, "GS");
                made[key] = name;
            }
            writer.SetGraphicsState(name); // gs
        }

        /// <summary>
        /// The device colour spaces by their own operators; any other space by its name and its
        /// components, a pattern's last.
        /// </summary>
        private void WriteColor(Colors.Color color, bool stroke)
        {
            double[] values = color.GetComponents();
            PdfObject space = color.ColorSpace.GetDefinition().ToPdfObject();
            CMapOperator family = color.ColorSpace.Family;
            if (space.IsName() && family == CMapOperator.DeviceGray)
            {
                if (stroke)
                    writer.SetStrokeGray(new GrayColor(values[0])); // G
                else
                    writer.SetFillGray(new GrayColor(values[0])); // g
                return;
            }
            if (space.IsName() && family == CMapOperator.DeviceRGB)
            {
                if (stroke)
                    writer.SetStrokeRgb(new RgbColor(values[0], values[1], values[2])); // RG
                else
                    writer.SetFillRgb(new RgbColor(values[0], values[1], values[2])); // rg
                return;
            }
            if (space.IsName() && family == CMapOperator.DeviceCMYK)
            {
                if (stroke)
                    writer.SetStrokeCmyk(new CmykColor(values[0], values[1], values[2], values[3])); // K
                else
                    writer.SetFillCmyk(new CmykColor(values[0], values[1], values[2], values[3])); // k
                return;
            }
            NameObject name = space.IsName() ? new NameObject(family) : Name(CMapOperator.ColorSpace, space, "CS");
            if (stroke)
                writer.SetStrokeColorSpace(name); // CS
            else
                writer.SetColorSpace(name); // cs
            PatternColor pattern = color as PatternColor;
            if (pattern?.Pattern != null)
            {
                NameObject patternName = Name(CMapOperator.Pattern, pattern.Pattern.Object, "P");
                if (stroke)
                    writer.SetStrokeColorWithPattern(new ColorList(values), patternName); // SCN
                else
                    writer.SetColorWithPattern(new ColorList(values), patternName); // scn
            }
            else if (values.Length > 0)
            {
                if (stroke)
                    writer.SetStrokeColorComponents(new ColorList(values)); // SCN
                else
                    writer.ShowTextKerned(new ColorList(values)); // scn
            }
        }

        /// <summary>
        /// The name the resources give the object in the category; an object they don't hold is
        /// added under the first free name of the prefix and a number (a stream by reference).
        /// </summary>
        private NameObject Name(CMapOperator category, PdfObject value, string prefix)
        {
            DictionaryObject entries = resources.LookupDictionary(category) ?? new DictionaryObject();
            foreach (CMapOperator key in entries.GetKeys())
            {
                if (entries.Get(key) == value)
                    return new NameObject(key);
            }
            // A copy takes the new entry, so that a category dictionary shared with other pages
            // stays as it was.
            entries = (DictionaryObject)entries.CreateCopy();
            resources.Set(category, entries);
            int number = 1;
            while (entries.ContainsKey(CMapOperator.Get(prefix + number)))
                number++;
            CMapOperator name = CMapOperator.Get(prefix + number);
            entries.Set(name, value.Parent as PdfReference ?? (value is PdfStream ? new PdfReference(null, value) : value));
            return new NameObject(name);
        }

        /// <summary>
        /// A bitmap as an image XObject: 8-bit RGB samples, compressed.
        /// </summary>
        private NameObject Name(Bitmap image)
        {
            if (made.TryGetValue(image, out NameObject name))
                return name;
            byte[] samples = new byte[image.Width * image.Height * 3];
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                for (int y = 0; y < image.Height; y++)
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), samples, y * image.Width * 3, image.Width * 3);
            }
            finally
            {
                image.UnlockBits(data);
            }
            // The bitmap holds each pixel as blue, green, red.
            for (int at = 0; at < samples.Length; at += 3)
            {
                byte blue = samples[at];
                samples[at] = samples[at + 2];
                samples[at + 2] = blue;
            }
            PdfStream stream = new PdfStream(ToBuffer(samples), new FilterEntry(FilterKind.FlateDecode));
            DictionaryObject dictionary = stream.GetDictionary();
            dictionary.Set(CMapOperator.Type, new NameObject(CMapOperator.XObject));
            dictionary.Set(CMapOperator.Subtype, new NameObject(CMapOperator.Image));
            dictionary.Set(CMapOperator.Width, new PdfIntegers.PdfInteger(image.Width));
            dictionary.Set(CMapOperator.Height, new PdfIntegers.PdfInteger(image.Height));
            dictionary.Set(CMapOperator.ColorSpace, new NameObject(CMapOperator.DeviceRGB));
            dictionary.Set(CMapOperator.BitsPerComponent, new PdfIntegers.PdfInteger(8));
            name = Name(CMapOperator.XObject, stream, "Im");
            made[image] = name;
            return name;
        }

        public static ChunkedBuffer ToBuffer(byte[] bytes)
        {
            ChunkedBuffer buffer = new ChunkedBuffer(bytes.Length);
            ChunkedBuffer.CopyFromArray(bytes, 0, buffer, 0L, bytes.Length);
            return buffer;
        }

        /// <summary>
        /// The operations in content-stream syntax: the operands, then the operator as the reader
        /// looks it up, one operation a line.
        /// </summary>
        private byte[] ToBytes()
        {
            MemoryStream stream = new MemoryStream();
            WriteContext context = new WriteContext();
            context.Open(stream);
            foreach (ContentOperation operation in writer.Sink())
            {
                foreach (PdfObject operand in operation.GetOperands())
                {
                    operand.Write(context);
                    context.WriteByte(32);
                }
                context.Write(operation.GetOperatorName());
                context.WriteByte(10);
            }
            return stream.ToArray();
        }
    }
}
