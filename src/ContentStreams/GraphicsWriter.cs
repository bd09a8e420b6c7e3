/*
 * Builds an ordered list of content operations, each an operator string fetched from the
 * ResourceKeys.StringLookup message table plus zero or more operand objects. Every public method
 * other than Sink appends exactly one ContentOperation to the single list created in the
 * constructor. The order of calls is therefore the order of the operations, and nothing here
 * removes or reorders entries. Some numbers are always written as RealValue operands; colour
 * components and text adjustments go through ToNumber, which picks an integer operand for whole
 * values. Callers read the accumulated result through Sink.
 */
using System;

using System.Collections.Generic;
using BinaryTypes = Document.Strings;
using CmykModel = Colors;
using Geometry;
using GrayModel = Colors;
using NameTypes = Document.Names;
using NumberTypes = CharacterCodes;
using Operations = ContentOperations;
using RgbModel = Colors;
using TextModes = TextRendering;
using Transforms = Geometry;
using System.Collections;

namespace ContentStreams {
    internal sealed class GraphicsWriter {
        /// <summary>
        /// The writer's only state. It is created once in the constructor and never reassigned, so
        /// every append for the writer's lifetime lands in the same list.
        /// </summary>
        private readonly App.Collections.ItemList operations;

        /// <summary>
        /// Every appending method reaches the list through this accessor rather than through the
        /// field, so callers and the writer's own methods work on the same list.
        /// </summary>
        public App.Collections.ItemList Sink() { return operations; }

        public void SaveState()
        {
            // The operator text comes from the message table through a computed integer key. The
            // key expression must stay exactly as written, because changing it selects a different
            // message. Operations without operands use the one-argument ContentOperation
            // constructor.
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-(-1585741749)) ^ 1585789641)));
        }

        /// <summary>
        /// Nothing in this class counts saves against restores, so unbalanced calls are recorded as
        /// they come and any pairing is the caller's job.
        /// </summary>
        public void RestoreState()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(1935349115 ^ 1935298981)));
        }

        /// <summary>
        /// Like SaveState, this only appends an operation with no operands. Nothing records that a
        /// block is open, so matching it with EndText is left to the caller.
        /// </summary>
        public void BeginText()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1227216925 ^ -1227129955)));
        }

        public void EndText()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-1781942620 + -2092978412) ^ 419969342)));
        }

        /// <summary>
        /// The operands are a NameObject built from the string, followed by the dictionary object
        /// exactly as passed, in that order.
        /// </summary>
        public void SetFont(string a, DictionaryTypes.DictionaryObject b)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-575197598 + -1960064289) ^ 1759749583), new ObjectTypes.PdfObject[]
            {
                new NameTypes.NameObject(a),
                b
            }));
        }

        /// <summary>
        /// Uses the same two-operand layout as SetFont, but the second operand is a caller-supplied
        /// NameObject instead of a dictionary.
        /// </summary>
        public void SetNamedFont(string a, NameTypes.NameObject b)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-(1299946682)) ^ -1299890232), new ObjectTypes.PdfObject[]
            {
                new NameTypes.NameObject(a),
                b
            }));
        }

        /// <summary>
        /// The string is wrapped in a new NameObject, which becomes the only operand.
        /// </summary>
        public void MarkContent(string a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1188965979), new ObjectTypes.PdfObject[]
            {
                new NameTypes.NameObject(a)
            }));
        }

        public void EndPath()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-939491779 >> 1 ^ -469670988)));
        }

        public void Stroke()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107384558)));
        }

        /// <summary>
        /// Writes six RealValue operands in argument order a, b, c, with each point contributing
        /// its X and then its Y. Coordinates are written as reals even when they are whole numbers,
        /// unlike values routed through ToNumber.
        /// </summary>
        public void CurveTo(Geometry.Point2D a, Geometry.Point2D b, Geometry.Point2D c)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-(1641709450)) ^ -1641757196), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a.X),
                new Asn1Values.RealValue(a.Y),
                new Asn1Values.RealValue(b.X),
                new Asn1Values.RealValue(b.Y),
                new Asn1Values.RealValue(c.X),
                new Asn1Values.RealValue(c.Y)
            }));
        }

        /// <summary>
        /// Writes the matrix members A through F in that fixed order as six reals. The order is
        /// part of the output, so reordering these lines changes the operation that is recorded.
        /// </summary>
        public void Transform(Transforms.Matrix a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-392512513 + 1865958121) ^ 1473487442), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a.A),
                new Asn1Values.RealValue(a.B),
                new Asn1Values.RealValue(a.C),
                new Asn1Values.RealValue(a.D),
                new Asn1Values.RealValue(a.E),
                new Asn1Values.RealValue(a.F)
            }));
        }

        /// <summary>
        /// The NameObject is passed through unchanged as the sole operand. SetStrokeColorSpace
        /// below does the same under a different message key.
        /// </summary>
        public void SetColorSpace(NameTypes.NameObject a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(1622820122 ^ 1622850964), new ObjectTypes.PdfObject[]
            {
                a
            }));
        }

        public void SetStrokeColorSpace(NameTypes.NameObject a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107384478), new ObjectTypes.PdfObject[]
            {
                a
            }));
        }

        /// <summary>
        /// Builds a WidthArray from every entry of a, each wrapped as a RealValue, and appends it
        /// with b as a second real. For example, a = {3, 2} and b = 0 give the operands [RealValue
        /// 3, RealValue 2] and RealValue 0. An empty a gives an empty array operand, and a null a
        /// throws in the foreach before anything is appended.
        /// </summary>
        public void SetDashPattern(double[] a, double b)
        {
            ArrayTypes.WidthArray array = new ArrayTypes.WidthArray();
            foreach (double num in a)
            {
                array.Add(new Asn1Values.RealValue(num));
            }
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-342315291 ^ -342234259), new ObjectTypes.PdfObject[]
            {
                array,
                new Asn1Values.RealValue(b)
            }));
        }

        /// <summary>
        /// The name is passed through as the only operand. SetGraphicsState further down has the
        /// same shape but uses its own key.
        /// </summary>
        public void SetExtGState(NameTypes.NameObject a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(851795067 ^ 1622951109 ^ 1383613556), new ObjectTypes.PdfObject[]
            {
                a
            }));
        }

        /// <summary>
        /// This method and the path-painting and clipping methods that follow take no operands.
        /// They differ only in the message key they look up.
        /// </summary>
        public void FillPath()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-(775433806)) ^ -775516824)));
        }

        public void FillPathEvenOdd()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-176909953 << 5 ^ -1366068476)));
        }

        public void ClipPath()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(589174110 ^ 589253042)));
        }

        public void ClipPathEvenOdd()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(1263127 ^ 1206279)));
        }

        public void EndPathNoPaint()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-(-69877234)) ^ 69951750)));
        }

        /// <summary>
        /// The component passes through ToNumber, so a value of 0 or 1 becomes a PdfInteger while
        /// 0.5 becomes a RealValue.
        /// </summary>
        public void SetFillGray(GrayModel.GrayColor a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498605488), new ObjectTypes.PdfObject[]
            {
                ToNumber(a.G)
            }));
        }

        public void SetStrokeGray(GrayModel.GrayColor a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1674534258 ^ -1674451174), new ObjectTypes.PdfObject[]
            {
                ToNumber(a.G)
            }));
        }

        public void SetGraphicsState(NameTypes.NameObject a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(1344253222 << 5 ^ 66385980), new ObjectTypes.PdfObject[]
            {
                a
            }));
        }

        public void CloseSubpath()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025331756)));
        }

        /// <summary>
        /// Unlike the colour setters, the width is always wrapped as a RealValue, so a width of 1
        /// is written as a real rather than an integer.
        /// </summary>
        public void SetLineWidth(double a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-392512513 + 1865958121) ^ 1473493832), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a)
            }));
        }

        /// <summary>
        /// The enum is converted with an int cast, so the operand is its underlying numeric value.
        /// Values that match no declared member are passed through unchanged.
        /// </summary>
        public void SetLineCap(TextModes.TextRenderMode a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498587954), new ObjectTypes.PdfObject[]
            {
                new PdfIntegers.PdfInteger((int)a)
            }));
        }

        /// <summary>
        /// Uses the same int-cast conversion as SetLineCap. The enum's numeric value becomes a
        /// PdfInteger operand with no range check.
        /// </summary>
        public void SetLineJoin(LineStyles.LineJoinStyle a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1612125728 ^ -1612075962), new ObjectTypes.PdfObject[]
            {
                new PdfIntegers.PdfInteger((int)a)
            }));
        }

        /// <summary>
        /// Writes four components in C, M, Y, K order, each through ToNumber. For example, (0,
        /// 0.25, 1, 0) yields integer, real, integer and integer operands.
        /// </summary>
        public void SetFillCmyk(CmykModel.CmykColor a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-1975348383 - 1975648920) ^ 344035415), new ObjectTypes.PdfObject[]
            {
                ToNumber(a.C),
                ToNumber(a.M),
                ToNumber(a.Y),
                ToNumber(a.K)
            }));
        }

        /// <summary>
        /// Has the same operand layout as SetFillCmyk but uses a different message key.
        /// </summary>
        public void SetStrokeCmyk(CmykModel.CmykColor a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-(1299946682)) ^ -1299896598), new ObjectTypes.PdfObject[]
            {
                ToNumber(a.C),
                ToNumber(a.M),
                ToNumber(a.Y),
                ToNumber(a.K)
            }));
        }

        /// <summary>
        /// Appends the point's X and Y as two reals. LineTo below uses the identical layout under
        /// its own key.
        /// </summary>
        public void MoveTo(Geometry.Point2D a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1834216411 >> 4 ^ -114588432), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a.X),
                new Asn1Values.RealValue(a.Y)
            }));
        }

        public void LineTo(Geometry.Point2D a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-(-871608256)) ^ 871557752), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a.X),
                new Asn1Values.RealValue(a.Y)
            }));
        }

        public void SetMiterLimit(double a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(444334129 ^ 2142577806 ^ 1707733635), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a)
            }));
        }

        /// <summary>
        /// The string is wrapped in a NameObject, the same operand type this class uses for
        /// resource names.
        /// </summary>
        public void ShowText(string a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-(694742384)) ^ -694687698), new ObjectTypes.PdfObject[]
            {
                new NameTypes.NameObject(a)
            }));
        }

        public void ClosePathStroke()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1082873758 ^ -1082816920)));
        }

        public void EndMarkedContent()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(978487190 + 543240757) ^ 1521679361)));
        }

        public void NextLine()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(285057297 ^ 284993575)));
        }

        /// <summary>
        /// The operands come from GetX, GetY, Width and Height in that order, all written as reals.
        /// </summary>
        public void AppendRectangle(ErrorKinds.Rectangle2 a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(550638584 ^ 550719220), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a.GetX()),
                new Asn1Values.RealValue(a.GetY()),
                new Asn1Values.RealValue(a.Width),
                new Asn1Values.RealValue(a.Height)
            }));
        }

        /// <summary>
        /// Writes three components in R, G, B order, each through ToNumber, so 1 becomes an integer
        /// operand and 0.4 a real.
        /// </summary>
        public void SetFillRgb(RgbModel.RgbColor a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-607174456 ^ -607248940), new ObjectTypes.PdfObject[]
            {
                ToNumber(a.R),
                ToNumber(a.G),
                ToNumber(a.B)
            }));
        }

        public void SetStrokeRgb(RgbModel.RgbColor a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(941272533 ^ 941355201), new ObjectTypes.PdfObject[]
            {
                ToNumber(a.R),
                ToNumber(a.G),
                ToNumber(a.B)
            }));
        }

        /// <summary>
        /// ToIntentName maps the enum to a name before the operation is built. If the value is
        /// unmapped, that call throws and nothing is appended.
        /// </summary>
        public void SetRenderingIntent(ColorRendering.RenderingIntent a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-(-69877234)) ^ 69951702), new ObjectTypes.PdfObject[]
            {
                ToIntentName(a)
            }));
        }

        /// <summary>
        /// Each of the four handled intents maps to a fresh NameObject built from the
        /// KeyModels.CMapOperator member of the same name.
        /// </summary>
        private static NameTypes.NameObject ToIntentName(ColorRendering.RenderingIntent a)
        {
            switch (a)
            {
                case ColorRendering.RenderingIntent.AbsoluteColorimetric:
                    return new NameTypes.NameObject(KeyModels.CMapOperator.AbsoluteColorimetric);
                case ColorRendering.RenderingIntent.Perceptual:
                    return new NameTypes.NameObject(KeyModels.CMapOperator.Perceptual);
                case ColorRendering.RenderingIntent.RelativeColorimetric:
                    return new NameTypes.NameObject(KeyModels.CMapOperator.RelativeColorimetric);
                case ColorRendering.RenderingIntent.Saturation:
                    return new NameTypes.NameObject(KeyModels.CMapOperator.Saturation);
                default:
                    // Any other value, such as an integer cast to the enum that matches no member,
                    // throws a System.Exception. Its message is a looked-up prefix followed by the
                    // value's ToString text, so an undefined 7 contributes "7".
                    throw new System.Exception(string.Concat(ResourceKeys.StringLookup.GetMessage(-1854302880 ^ -1854343680), a.ToString()));
            }
        }

        public void EndPathNoFill()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(1046326924 + 520870580) ^ 1567149200)));
        }

        public void FillAndStroke()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(459544281 - -136496777) ^ 596105208)));
        }

        /// <summary>
        /// The operand count equals the list's GetCount, so an empty list appends the operation
        /// with no operands at all.
        /// </summary>
        public void ShowTextPositioned(ColorModel.ColorList a)
        {
            App.Collections.ItemList sink = Sink();
            string methodName = ResourceKeys.StringLookup.GetMessage(-371769262 ^ -371843738);
            // ToNumbers returns a CharacterCodeValue array. Assigning it to a PdfObject array
            // relies on reference-type array covariance.
            ObjectTypes.PdfObject[] p = ToNumbers(a);
            sink.Add(new Operations.ContentOperation(methodName, p));
        }

        public void ShowTextKerned(ColorModel.ColorList a)
        {
            App.Collections.ItemList sink = Sink();
            string methodName = ResourceKeys.StringLookup.GetMessage(285057297 ^ 285015127);
            ObjectTypes.PdfObject[] p = ToNumbers(a);
            sink.Add(new Operations.ContentOperation(methodName, p));
        }

        /// <summary>
        /// Appends one operation either way, but the message key depends on whether any colour
        /// components are present.
        /// </summary>
        public void SetColorWithPattern(ColorModel.ColorList a, NameTypes.NameObject b)
        {
            NumberTypes.CharacterCodeValue[] array = ToNumbers(a);
            // With no components, a separate message key is used and the name is the sole operand.
            if (array.Length == 0)
            {
                Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-(-1585741749)) ^ 1585783539), new ObjectTypes.PdfObject[]
                {
                    b
                }));
                return;
            }
            // Otherwise the components come first and the name goes last. For components {0.2, 1}
            // the operands are RealValue 0.2, PdfInteger 1, then b.
            ObjectTypes.PdfObject[] array2 = new ObjectTypes.PdfObject[array.Length + 1];
            // Copying into a PdfObject array relies on the same covariance. The extra slot is
            // sized for the name that follows.
            array.CopyTo(array2, 0);
            array2[array.Length] = b;
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881462944), array2));
        }

        public void ShowTextNewLine(ColorModel.ColorList a)
        {
            App.Collections.ItemList sink = Sink();
            string methodName = ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498594042);
            ObjectTypes.PdfObject[] p = ToNumbers(a);
            sink.Add(new Operations.ContentOperation(methodName, p));
        }

        /// <summary>
        /// Writes one ToNumbers operand per list entry and nothing else. An empty list gives an
        /// operation with no operands.
        /// </summary>
        public void SetStrokeColorComponents(ColorModel.ColorList a)
        {
            App.Collections.ItemList sink = Sink();
            string methodName = ResourceKeys.StringLookup.GetMessage(-367514745 ^ -367429957);
            ObjectTypes.PdfObject[] p = ToNumbers(a);
            sink.Add(new Operations.ContentOperation(methodName, p));
        }

        /// <summary>
        /// Mirrors SetColorWithPattern with its own pair of message keys for the empty and
        /// non-empty cases.
        /// </summary>
        public void SetStrokeColorWithPattern(ColorModel.ColorList a, NameTypes.NameObject b)
        {
            NumberTypes.CharacterCodeValue[] array = ToNumbers(a);
            if (array.Length == 0)
            {
                Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976967785), new ObjectTypes.PdfObject[]
                {
                    b
                }));
                return;
            }
            ObjectTypes.PdfObject[] array2 = new ObjectTypes.PdfObject[array.Length + 1];
            array.CopyTo(array2, 0);
            array2[array.Length] = b;
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1824035525 ^ -1824116729), array2));
        }

        /// <summary>
        /// Allocates the array once from GetCount and fills it by index, calling GetCount again on
        /// every loop test. The list must not change size during the conversion, or the index can
        /// run past the array.
        /// </summary>
        private static NumberTypes.CharacterCodeValue[] ToNumbers(ColorModel.ColorList a)
        {
            NumberTypes.CharacterCodeValue[] array = new NumberTypes.CharacterCodeValue[a.GetCount()];
            for (int i = 0; i < a.GetCount(); i++)
            {
                // Each element goes through ToNumber, so whole values become PdfInteger operands
                // and all others become RealValue operands.
                array[i] = ToNumber(a[i]);
            }
            return array;
        }

        public void SetShading(NameTypes.NameObject a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1674534258 ^ -1674444834), new ObjectTypes.PdfObject[]
            {
                a
            }));
        }

        public void SetTextRenderNone()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043119345)));
        }

        /// <summary>
        /// The value is always wrapped as a RealValue, with no check on its range.
        /// </summary>
        public void SetFlatness(double a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638773938), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a)
            }));
        }

        /// <summary>
        /// Writes the two offsets as reals in argument order. MoveTextPositionWithLeading below has
        /// the same layout under a different key.
        /// </summary>
        public void MoveTextPosition(double a, double b)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(941272533 ^ 941355197), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a),
                new Asn1Values.RealValue(b)
            }));
        }

        public void MoveTextPositionWithLeading(double a, double b)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1951294378 ^ -1951299956), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a),
                new Asn1Values.RealValue(b)
            }));
        }

        /// <summary>
        /// The operands are the font name followed by the size, with the size always written as a
        /// real.
        /// </summary>
        public void SetFontSize(NameTypes.NameObject a, double b)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638773922), new ObjectTypes.PdfObject[]
            {
                a,
                new Asn1Values.RealValue(b)
            }));
        }

        /// <summary>
        /// The bytes are wrapped in a BinaryOperand as the only operand. WriteBinaryOperand below
        /// does the same under a different key.
        /// </summary>
        public void WriteRawBytes(byte[] a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-367514745 ^ -367429889), new ObjectTypes.PdfObject[]
            {
                new BinaryTypes.BinaryOperand(a)
            }));
        }

        /// <summary>
        /// Collects every segment into one WidthArray, which becomes the single operand. An empty
        /// collection still appends the operation, with an empty array.
        /// </summary>
        public void ShowTextSegments(System.Collections.Generic.ICollection<TextLayout.TextRuns.TextSegment> a)
        {
            ArrayTypes.WidthArray array = new ArrayTypes.WidthArray();
            System.Collections.Generic.IEnumerator<TextLayout.TextRuns.TextSegment> enumerator = a.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    TextLayout.TextRuns.TextSegment segment = enumerator.Current;
                    // Adjustments that the comparer treats as equal to zero are left out. A run
                    // with no adjustments therefore produces only byte-string entries.
                    if (!Comparers.DoubleComparer.AreEqual(segment.GetAdjustment(), 0.0))
                    {
                        // The adjustment is rounded to one decimal place with Math.Round's default
                        // to-even midpoint rule before it reaches ToNumber. For example, -120.04
                        // becomes -120.0 and is written as integer -120, while -120.06 becomes
                        // -120.1 and stays a real.
                        array.Add(ToNumber(Math.Round(segment.GetAdjustment(), 1)));
                    }
                    // Each segment's bytes follow its adjustment, if any. The array alternates
                    // number and bytes wherever adjustments are present.
                    array.Add(new BinaryTypes.BinaryOperand(segment.GetBytes()));
                }
            }
            finally
            {
                // Disposes the enumerator just as a foreach would. This also runs if GetAdjustment
                // or GetBytes throws, in which case no operation is appended.
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(649946265 ^ 649869593), new ObjectTypes.PdfObject[]
            {
                array
            }));
        }

        public void AdjustWordSpacing(double a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-2029649068 ^ -2029560100), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a)
            }));
        }

        public void SetTextMatrix(Transforms.Matrix a)
        {
            // Writes A through F as six reals in the same order as Transform, but under a
            // different message key.
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-(836421526)) ^ -836475398), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a.A),
                new Asn1Values.RealValue(a.B),
                new Asn1Values.RealValue(a.C),
                new Asn1Values.RealValue(a.D),
                new Asn1Values.RealValue(a.E),
                new Asn1Values.RealValue(a.F)
            }));
        }

        /// <summary>
        /// The integer is passed through as a PdfInteger without any range check.
        /// </summary>
        public void SetTextRenderMode(int a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(899363975 ^ 899311903), new ObjectTypes.PdfObject[]
            {
                new PdfIntegers.PdfInteger(a)
            }));
        }

        public void SetHorizontalScaling(double a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-(-952583019)) ^ 952508107), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a)
            }));
        }

        public void SetCharacterSpacing(double a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476760462), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a)
            }));
        }

        public void SetWordSpacing(double a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(627685273 ^ 627632681), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a)
            }));
        }

        /// <summary>
        /// Writes two points as four reals. CurveToY below has the same layout but a different key.
        /// </summary>
        public void CurveToV(Geometry.Point2D a, Geometry.Point2D b)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(unchecked(-(1299946682)) ^ -1299896678), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a.X),
                new Asn1Values.RealValue(a.Y),
                new Asn1Values.RealValue(b.X),
                new Asn1Values.RealValue(b.Y)
            }));
        }

        public void SetTextLeading(double a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-637775386 ^ -637725692), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a)
            }));
        }

        /// <summary>
        /// Has no operands. BeginInlineData below is the same apart from its key.
        /// </summary>
        public void EndInlineImage()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834443630)));
        }

        public void BeginInlineData()
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(941272533 ^ 941355117)));
        }

        public void CurveToY(Geometry.Point2D a, Geometry.Point2D b)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(379899479 ^ 379947967), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a.X),
                new Asn1Values.RealValue(a.Y),
                new Asn1Values.RealValue(b.X),
                new Asn1Values.RealValue(b.Y)
            }));
        }

        public void WriteBinaryOperand(byte[] a)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(~-1876863996 ^ 1876820535), new ObjectTypes.PdfObject[]
            {
                new BinaryTypes.BinaryOperand(a)
            }));
        }

        /// <summary>
        /// The operands are the two numbers as reals, then the byte array as a BinaryOperand, in
        /// that order.
        /// </summary>
        public void WriteImageData(double a, double b, byte[] c)
        {
            Sink().Add(new Operations.ContentOperation(ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591005930), new ObjectTypes.PdfObject[]
            {
                new Asn1Values.RealValue(a),
                new Asn1Values.RealValue(b),
                new BinaryTypes.BinaryOperand(c)
            }));
        }

        /// <summary>
        /// Whole values become a PdfInteger through an int cast, and all others become a RealValue.
        /// For example, 3.0 gives PdfInteger 3, 3.5 gives RealValue 3.5 and -0.0 gives PdfInteger
        /// 0. NaN fails the equality test, so it becomes a RealValue.
        /// </summary>
        private static NumberTypes.CharacterCodeValue ToNumber(double a)
        {
            bool flag = Math.Truncate(a) == a;
            NumberTypes.CharacterCodeValue result;
            if (flag)
            {
                result = new PdfIntegers.PdfInteger((int)a);
            }
            else
            {
                result = new Asn1Values.RealValue(a);
            }
            return result;
        }

        /// <summary>
        /// Creates the single operations list. This must happen before any append, since every
        /// writer method reads it through Sink.
        /// </summary>
        public GraphicsWriter()
        {
            operations = new App.Collections.ItemList();
        }
    }
}
