using System;
using System.Collections.Generic;
using Chunking;
using DictionaryTypes;
using KeyModels;
using PdfStreams;
using XObjects;

namespace ContentStreams
{
    /// <summary>
    /// A form XObject made in memory: its content is set from a buffer, and its stream dictionary
    /// takes the entries the caller adds.
    /// </summary>
    internal partial class ContentStream2 : IDisposable
    {
        private readonly PdfStream stream;

        /// <summary>
        /// Values the caller sets for the content's operators, by operator.
        /// </summary>
        private readonly Dictionary<string, double> operatorValues = new Dictionary<string, double>();

        public ContentStream2(PdfStream stream)
        {
            this.stream = stream;
        }

        public static ContentStream2 CreateNew()
        {
            DictionaryObject dictionary = new DictionaryObject();
            dictionary.Set(CMapOperator.Type, new Document.Names.NameObject(CMapOperator.XObject));
            dictionary.Set(CMapOperator.Subtype, new Document.Names.NameObject(CMapOperator.Form));
            dictionary.Set(CMapOperator.Resources, new DictionaryObject());
            return new ContentStream2(new PdfStream(dictionary, new ChunkedBuffer(0L), null));
        }

        public void With(ChunkedBuffer content)
        {
            stream.SetDecodedData(content);
        }

        public ContentStream2 GetPdfContentReader() => this;

        public void SetFor_setlinewidth(double value) => operatorValues["w"] = value;

        public void SetFor_rg_a(double value) => operatorValues["rg"] = value;

        public void SetFor_f(double value) => operatorValues["f"] = value;

        public void SetFor_setgray(double value) => operatorValues["g"] = value;

        public FormXObject GetResources() => new FormXObject(stream);

        public void Dispose()
        {
            operatorValues.Clear();
        }
    }
}
