/*
 * Wraps a PDF XObject stream and reads its dictionary. XObjectResource tells the kind apart by the
 * Subtype name and hands out a form, image or PostScript view of the same stream. FormXObject then
 * reads a form's Resources, Matrix, BBox and StructParents entries. Every accessor reads the
 * dictionary again on each call, so neither class holds anything but the stream.
 */
using DictionaryTypes;
using Images;
using ImageStreams;
using KeyModels;
using PdfStreams;

namespace XObjects
{
    /// <summary>
    /// An XObject stream, told apart by its Subtype: Form, Image or PS.
    /// </summary>
    internal class XObjectResource
    {
        private readonly PdfStream stream;

        public XObjectResource(PdfStream stream)
        {
            this.stream = stream;
        }

        /// <summary>
        /// When the dictionary has no Subtype name this is null, and none of the three checks below
        /// matches.
        /// </summary>
        private CMapOperator Subtype => stream.GetDictionary().GetName(CMapOperator.Subtype)?.Symbol;

        public bool IsForm() => Subtype == CMapOperator.Form;

        public bool IsImage() => Subtype == CMapOperator.Image;

        public bool IsPostScript() => Subtype == CMapOperator.PS;

        /// <summary>
        /// None of the three getters checks Subtype; each wraps or decodes the stream whatever its
        /// kind.
        /// </summary>
        public FormXObject GetForm() => new FormXObject(stream);

        /// <summary>
        /// Decodes the stream anew on every call.
        /// </summary>
        public ImageData GetImage() => ImageData.Create(ImageStream.CreateFromPOS(stream).GetImage());

        public PdfStream GetPostScript() => stream;
    }

    /// <summary>
    /// A form XObject: its content, resources, form matrix, bounding box and StructParents.
    /// </summary>
    internal partial class FormXObject
    {
        public FormXObject(PdfStream stream)
        {
            Stream = stream;
        }

        public PdfStream Stream { get; }

        public DictionaryObject GetResources() => Stream.GetDictionary().LookupDictionary(CMapOperator.Resources);

        public Geometry.Matrix GetMatrix()
        {
            // Under the PDF standard, Matrix maps form space to user space as six numbers a b c d
            // e f; a missing entry gives the identity.
            ArrayTypes.WidthArray matrix = Stream.GetDictionary().GetArray(CMapOperator.Matrix);
            if (matrix == null)
                return Geometry.Matrix.Identity();
            // Array entries 0 to 5 are passed to the constructor in that order.
            return new Geometry.Matrix(matrix.Get(0).AsNumber().ToDouble(), matrix.Get(1).AsNumber().ToDouble(), matrix.Get(2).AsNumber().ToDouble(), matrix.Get(3).AsNumber().ToDouble(), matrix.Get(4).AsNumber().ToDouble(), matrix.Get(5).AsNumber().ToDouble());
        }

        public ErrorKinds.Rectangle2 GetBBox()
        {
            ArrayTypes.WidthArray box = Stream.GetDictionary().GetArray(CMapOperator.BBox);
            // BBox holds two opposite corners in form space. Unlike Matrix, a missing entry gives
            // null rather than a default.
            return box == null ? null : new ErrorKinds.Rectangle2(box.Get(0).AsNumber().ToDouble(), box.Get(1).AsNumber().ToDouble(), box.Get(2).AsNumber().ToDouble(), box.Get(3).AsNumber().ToDouble());
        }

        /// <summary>
        /// Null when the entry is absent; otherwise it is the form's key in the structural parent
        /// tree.
        /// </summary>
        public int? GetStructParents() => Stream.GetDictionary().GetInteger(CMapOperator.StructParents)?.ToInt32();
    }
}
