/*
 * Reads the graphics-state entries of an ExtGState dictionary on demand: each getter looks its key
 * up again on every call, so nothing is cached. Font dictionaries are turned into font programs
 * through the loader given to the constructor, and the Font and D entries come back wrapped in
 * FontSetting and DashPattern. Where both a newer and an older key may appear (TR2 and TR, BG2 and
 * BG, UCR2 and UCR), the newer one is read first.
 */
using System;
using ArrayTypes;
using DictionaryTypes;
using KeyModels;
using LineStyles;
using ObjectTypes;
using RenderingIntents;
using TextRendering;

namespace ExtGStates
{
    /// <summary>
    /// Member names must match the PDF blend-mode names exactly, because GetBlendMode parses names
    /// with Enum.TryParse; renaming a member stops that name from being recognised.
    /// </summary>
    internal enum BlendMode
    {
        Normal,
        Multiply,
        Screen,
        Overlay,
        Darken,
        Lighten,
        ColorDodge,
        ColorBurn,
        HardLight,
        SoftLight,
        Difference,
        Exclusion,
        Hue,
        Saturation,
        Color,
        Luminosity
    }

    /// <summary>
    /// The entries of one ExtGState dictionary; an absent entry gives null.
    /// </summary>
    internal class ExtGStateParameters
    {
        private readonly DictionaryObject dictionary;
        /// <summary>
        /// Called afresh on every read of Font, so each read builds its font program again through
        /// this loader.
        /// </summary>
        private readonly Func<DictionaryObject, FontProgramBase> loadFont;

        public ExtGStateParameters(DictionaryObject dictionary, Func<DictionaryObject, FontProgramBase> loadFont)
        {
            this.dictionary = dictionary;
            this.loadFont = loadFont;
        }

        /// <summary>
        /// The Font entry: an array of a font dictionary and a size.
        /// </summary>
        public FontSetting Font
        {
            get
            {
                WidthArray font = dictionary.GetArray(CMapOperator.Font);
                // Element 0 is the font dictionary and element 1 the size; for example [<<font>>
                // 12] gives a FontSetting with that font at size 12.
                return font == null ? null : new FontSetting(loadFont(font.Get(0).AsDictionary()), font.Get(1).AsNumber().ToDouble());
            }
        }

        /// <summary>
        /// TR is read only when TR2 is absent; when both are present TR2 wins.
        /// </summary>
        public PdfObject TransferFunction => dictionary.Get(CMapOperator.TR2) ?? dictionary.Get(CMapOperator.TR);

        /// <summary>
        /// A name, or an array whose first known name counts; Compatible is Normal.
        /// </summary>
        public BlendMode? GetBlendMode()
        {
            // Only an absent BM gives null; every other value ends in a mode, falling back to
            // Normal.
            PdfObject value = dictionary.Get(CMapOperator.BM);
            if (value == null)
                return null;
            if (value.IsArray())
            {
                // Array items are tried in order and the first name that parses wins, so [/Foo
                // /Screen /Multiply] gives Screen; Compatible has no member and falls through to
                // Normal like any unknown name.
                foreach (PdfObject item in value.AsArray())
                    if (item.Resolve().IsName() && Enum.TryParse(item.Resolve().AsName().Name, out BlendMode listed))
                        return listed;
                return BlendMode.Normal;
            }
            return value.IsName() && Enum.TryParse(value.AsName().Name, out BlendMode mode) ? mode : BlendMode.Normal;
        }

        public PdfObject GetSoftMask() => dictionary.Get(CMapOperator.SMask);
        public PdfObject GetBlackGeneration() => dictionary.Get(CMapOperator.BG2) ?? dictionary.Get(CMapOperator.BG);
        public PdfObject GetUndercolorRemoval() => dictionary.Get(CMapOperator.UCR2) ?? dictionary.Get(CMapOperator.UCR);
        public PdfObject GetHalftone() => dictionary.Get(CMapOperator.HT);
        public PdfObject GetHalftoneOrigin() => dictionary.Get(CMapOperator.HTO);
        public double? GetLineWidth() => Number(CMapOperator.LW);
        public double? GetFlatness() => Number(CMapOperator.FL);
        public double? GetMiterLimit() => Number(CMapOperator.ML);
        public double? GetStrokeAlpha() => Number(CMapOperator.CA);
        public double? GetFillAlpha() => Number(CMapOperator.ca);
        /// <summary>
        /// The number is truncated to int before the enum cast, so 1.0 becomes 1, and a value with
        /// no enum member still comes back as that raw number.
        /// </summary>
        public LineJoinStyle? GetLineJoin() => (LineJoinStyle?)(int?)Number(CMapOperator.LJ);
        public TextRenderMode? GetLineCap() => (TextRenderMode?)(int?)Number(CMapOperator.LC);
        public int? GetOverprintMode() => (int?)Number(CMapOperator.OPM);
        public bool? GetFillOverprint() => Flag(CMapOperator.op);
        public bool? GetStrokeOverprint() => Flag(CMapOperator.OP);
        public bool? GetAlphaIsShape() => Flag(CMapOperator.AIS);
        public bool? GetTextKnockout() => Flag(CMapOperator.TK);
        public bool? GetStrokeAdjustment() => Flag(CMapOperator.SA);

        public RenderingIntentMode? GetRenderingIntent()
        {
            Document.Names.NameObject intent = dictionary.GetName(CMapOperator.RI);
            // A name that is no RenderingIntentMode member gives null, just as an absent RI does.
            return intent != null && Enum.TryParse(intent.Name, out RenderingIntentMode mode) ? mode : (RenderingIntentMode?)null;
        }

        /// <summary>
        /// The D entry: [dash-array phase].
        /// </summary>
        public DashPattern GetDashPattern()
        {
            WidthArray dash = dictionary.GetArray(CMapOperator.D);
            if (dash == null)
                return null;
            // For [[3 2] 0] the lengths are 3 and 2 and the phase 0; an empty inner array gives no
            // lengths, which PDF treats as a solid line.
            WidthArray lengths = dash.Get(0).AsArray();
            double[] values = new double[lengths.Count];
            for (int index = 0; index < values.Length; index++)
                values[index] = lengths.Get(index).AsNumber().ToDouble();
            return new DashPattern(values, dash.Get(1).AsNumber().ToDouble());
        }

        /// <summary>
        /// A null from LookupNumber stays null rather than becoming 0, which keeps absent entries
        /// distinguishable in every numeric getter.
        /// </summary>
        private double? Number(CMapOperator key) => dictionary.LookupNumber(key)?.ToDouble();

        /// <summary>
        /// A missing boolean likewise gives null, not false.
        /// </summary>
        private bool? Flag(CMapOperator key) => dictionary.GetBoolean(key)?.GetValue();
    }

    /// <summary>
    /// Pairs the loaded font with the size given beside it in one Font entry.
    /// </summary>
    internal class FontSetting
    {
        public FontSetting(FontProgramBase font, double size)
        {
            Font = font;
            Size = size;
        }

        public FontProgramBase Font { get; }

        public double Size { get; }
    }

    internal class DashPattern
    {
        private readonly double[] lengths;
        private readonly double phase;

        public DashPattern(double[] lengths, double phase)
        {
            this.lengths = lengths;
            this.phase = phase;
        }

        /// <summary>
        /// Hands out the stored array itself, so changing its contents changes this pattern.
        /// </summary>
        public double[] GetLengths() => lengths;

        public double GetPhase() => phase;
    }
}
