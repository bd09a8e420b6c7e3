using System;
using ColorSpaceKeys;
using Colors;
using KeyModels;
using ObjectTypes;

namespace ColorSpaces
{
    /// <summary>
    /// A colour space by its family and number of components. Its initial colour is black for
    /// the device, CIE and ICC spaces and index 0, and full tint for DeviceN; a Separation space
    /// is a ScalarFunction. Derivative gives the initial colour, Apply a colour from components
    /// and Arity the number of components.
    /// </summary>
    internal class ColorSpace
    {
        public static readonly ColorSpace DeviceGray = new ColorSpace(ColorSpaceKey.CreateFromPOS(new Document.Names.NameObject(CMapOperator.DeviceGray)), 1);
        public static readonly ColorSpace DeviceRGB = new ColorSpace(ColorSpaceKey.CreateFromPOS(new Document.Names.NameObject(CMapOperator.DeviceRGB)), 3);
        public static readonly ColorSpace DeviceCMYK = new ColorSpace(ColorSpaceKey.CreateFromPOS(new Document.Names.NameObject(CMapOperator.DeviceCMYK)), 4);

        private readonly ColorSpaceKey definition;

        protected ColorSpace(ColorSpaceKey definition, int componentCount)
        {
            this.definition = definition;
            this.componentCount = componentCount;
        }

        protected ColorSpace(ColorSpaceKey definition) : this(definition, 0)
        {
        }

        private readonly int componentCount;

        public int ComponentCount => Arity();

        public virtual int Arity() => componentCount;

        public virtual bool IsScalar() => false;

        public CMapOperator Family => definition.GetFamily();

        public ColorSpaceKey GetDefinition() => definition;

        /// <summary>
        /// Builds the space a definition names; an unknown family throws.
        /// </summary>
        public static ColorSpace FromKey(ColorSpaceKey key)
        {
            CMapOperator family = key.GetFamily();
            if (family == CMapOperator.Separation)
                return new ScalarFunctions.ScalarFunction(key);
            if (family == CMapOperator.DeviceGray || family == CMapOperator.CalGray || family == CMapOperator.Indexed)
                return key.ToPdfObject().IsName() && family == CMapOperator.DeviceGray ? DeviceGray : new ColorSpace(key, 1);
            if (family == CMapOperator.DeviceRGB || family == CMapOperator.CalRGB || family == CMapOperator.Lab)
                return key.ToPdfObject().IsName() && family == CMapOperator.DeviceRGB ? DeviceRGB : new ColorSpace(key, 3);
            if (family == CMapOperator.DeviceCMYK)
                return key.ToPdfObject().IsName() ? DeviceCMYK : new ColorSpace(key, 4);
            if (family == CMapOperator.ICCBased)
                return new ColorSpace(key, key.ToPdfObject().AsArray().Get(1).AsDictionary().GetInteger(CMapOperator.N).ToInt32());
            if (family == CMapOperator.DeviceN)
                return new ColorSpace(key, key.ToPdfObject().AsArray().Get(1).AsArray().Count);
            if (family == CMapOperator.Pattern)
                return new PatternColorSpace(key);
            throw new NotSupportedException(family.Name);
        }

        public static ColorSpace FromDefinition(ColorSpaceKey key) => FromKey(key);

        public Color CreateInitialColor() => Derivative();

        public virtual Color Derivative()
        {
            double initial = Family == CMapOperator.DeviceN ? 1d : 0d;
            double[] values = new double[ComponentCount];
            for (int index = 0; index < values.Length; index++)
                values[index] = initial;
            return CreateColor(values);
        }

        public Color CreateColor(double[] values) => Apply(values);

        public virtual Color Apply(double[] values) => new Color(this, values);

        public bool IsPattern() => this is PatternColorSpace;

        public PatternColorSpace AsPatternSpace() => (PatternColorSpace)this;
    }

    /// <summary>
    /// The Pattern space; with a base space its patterns are uncoloured and take that space's
    /// components. Its initial colour is no pattern.
    /// </summary>
    internal class PatternColorSpace : ColorSpace
    {
        public PatternColorSpace(ColorSpaceKey definition) : base(definition, 0)
        {
        }

        public override Color Derivative() => new PatternColor(this, new double[0], null);

        public PatternColor CreatePatternColor(double[] values, Shadings.PatternResource pattern) => new PatternColor(this, values, pattern);
    }
}
