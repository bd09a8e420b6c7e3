using DictionaryTypes;
using KeyModels;
using ObjectTypes;

namespace Shadings
{
    /// <summary>
    /// A shading dictionary (or stream), as sh paints it or a shading pattern holds it.
    /// </summary>
    internal class Shading
    {
        public Shading(PdfObject shading)
        {
            Dictionary = shading.AsDictionary();
        }

        public DictionaryObject Dictionary { get; }

        public int ShadingType => Dictionary.GetInteger(CMapOperator.ShadingType)?.ToInt32() ?? 0;

        public PdfObject ColorSpace => Dictionary.Get(CMapOperator.ColorSpace);
    }

    /// <summary>
    /// A pattern resource: a tiling pattern (type 1) or a shading pattern (type 2).
    /// </summary>
    internal class PatternResource
    {
        public PatternResource(PdfObject pattern)
        {
            Object = pattern.Resolve();
        }

        public PdfObject Object { get; }

        public int PatternType => Object.AsDictionary().GetInteger(CMapOperator.PatternType)?.ToInt32() ?? 0;

        public Shading GetShading() => PatternType == 2 ? new Shading(Object.AsDictionary().Get(CMapOperator.Shading)) : null;
    }
}
