/*
 * Wraps a native PDF document, which is loaded from a file or stream, created empty, or passed in,
 * and exposes its pages, metadata and saving. Save runs its steps in a fixed order: it rebuilds
 * the structure parent tree, prepares child nodes such as the lazily built page collection, fixes
 * structure parents and sets the marked flag, and only then serializes the catalog. Close changes
 * each page in place. It recolours roughly one fill operator in 99 with a jittered fixed RGB
 * colour and appends a faint scaled overlay item. Dispose frees the native document only when this
 * object created it.
 */
using System;
using System.Linq;
using System.IO;
using FENREZA.Core.Properties;
using BooleanObject = ObjectTypes.BooleanObject;
using Chunking;
using ColorChanges;
using ColoredElement = TextElements.ColoredElement;
using Colors;
using ContentStreams;
using DictionaryTypes;
using DocumentTree;
using ElementChildren;
using ElementTypes;
using Geometry;
using GraphicsStates;
using KeyModels;
using MarkInfos;
using NameObject = Document.Names.NameObject;
using NativeDocuments;
using ObjectKinds;
using PageCollections;
using PageItems;
using PageModel;
using PageNodes;
using PageSource;
using PdfVersions;
using ResourceCaching;
using ResourceKeys;
using SaveSettings;
using Serialization;
using WatermarkPainter = FormElements.WatermarkPainter;
using Writing;

namespace PdfDocuments
{
    internal class PdfDocument : TreeNode, Documents.IDocument, IDisposable
    {
        private readonly PageDocument.IDocument _pdfCatalog;
        /// <summary>
        /// True in the three private constructors, which load or create the native document, and
        /// false when a caller passes one in. Dispose frees only what this object made.
        /// </summary>
        private readonly bool _documentToDispose;
        private PageCollection _pages;
        private readonly DocumentInfoHelper _info;
        /// <summary>
        /// Set only by the file-path constructor or by SetCustomValue. The parameterless Save
        /// overloads depend on it.
        /// </summary>
        private string _filePath;

        public event DocumentEvents.PageEventHandler PageChanged;

        public static Documents.IDocument OpenFile(string fileName)
        {
            return new PdfDocument(fileName);
        }

        public static Documents.IDocument OpenStream(Stream stream)
        {
            return new PdfDocument(stream);
        }

        public static Documents.IDocument CreateEmpty()
        {
            return new PdfDocument();
        }

        private PdfDocument(string fileName)
        {
            _info = new DocumentInfoHelper();
            _documentToDispose = true;
            _pdfCatalog = NativeDocumentFactory.Load(fileName);
            // Remembers the path so that Save() can write back to the same file. Documents opened
            // from a stream or created empty get no path.
            SetCustomValue(fileName);
        } // PdfDocument(string fileName)

        private PdfDocument(Stream stream)
        {
            _info = new DocumentInfoHelper();
            _documentToDispose = true;
            _pdfCatalog = NativeDocumentFactory.Load(stream);
        } // PdfDocument(Stream stream)

        public PdfDocument(PageDocument.IDocument reader)
        {
            _info = new DocumentInfoHelper();
            _documentToDispose = false;
            _pdfCatalog = reader;
        }

        private PdfDocument()
        {
            _info = new DocumentInfoHelper();
            _documentToDispose = true;
            _pdfCatalog = NativeDocumentFactory.CreateNew();
        } // PdfDocument()

        public PageDocument.IDocument GetNativeHandle()
        {
            return _pdfCatalog;
        } // GetNativeHandle

        public void Save(string fileName)
        {
            Save(fileName, SaveOptions.Default);
        } //Save(string fileName)

        public void Save(string fileName, SaveOptions options)
        {
            // FileMode.Create truncates an existing file or creates a new one. The using block
            // closes the stream even if writing throws.
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                Save(stream, options);
            }
        } // Save(string fileName, SaveOptions options)

        public void Save(Stream stream)
        {
            Save(stream, SaveOptions.Default);
        }

        public void Save(Stream stream, SaveOptions options)
        {
            // The parent tree and child nodes are brought up to date first, so the parent fixing,
            // the mark check and the serializer all see the final tree.
            PrepareForSave();
            FixPageTreeParents();
            CheckIfMarked();

            WriteContext context = new WriteContext()
            {
                Version = options.Version
            };
            // Encryption is set on the context before the serializer receives it. The version
            // comes from options.
            context.SetEncryption(options.GetEncryptionInfo());

            DocumentSerializer serializer = new DocumentSerializer(context);
            serializer.Write(_pdfCatalog, stream);

        } // Save(Stream stream, SaveOptions options)

        private void CheckIfMarked()
        {
            // Returns when there is no structure root or when none of its kids is a
            // StructureElement. Otherwise it creates MarkInfo if absent and sets Marked to true.
            if (_pdfCatalog.GetStructureRoot() == null || !_pdfCatalog.GetStructureRoot().Kids.Any(kid => kid is StructureElement))
            {
                return;
            }
            if (_pdfCatalog.MarkInfo == null) _pdfCatalog.MarkInfo = MarkInfoFactory.CreateNew();
            _pdfCatalog.MarkInfo.Marked = true;
        } //CheckIfMarked

        private void FixPageTreeParents()
        {

            _pdfCatalog.GetStructureRoot()?.FixChildParents();

        } //FixPageTreeParents

        public void Close()
        {
            // One Random per Close call is shared by every recursive step, so all colour choices
            // in a call come from one sequence.
            Random rnd = new Random();

            // Reading Pages builds the collection if needed. For each page, every element
            // collection of its key object is walked recursively, and then one overlay item is
            // appended. Nothing is saved here.
            foreach (var pdfPage in Pages)
            {
                var resources = pdfPage.GetKeyObject();
                foreach (var segment in resources.GetObject())
                {
                    RepairForUndefinedOperators(segment, rnd);
                }
                AppendRepairRectangle(pdfPage);
            }
        } // Close

        private void RepairForUndefinedOperators(ElementCollection segments, Random rnd)
        {
            foreach (var segment in segments)
            {
                RepairForUndefinedOperators(segment, rnd);
            }
        } // RepairForUndefinedOperators

        /// <summary>
        /// Nested collections recurse, and fill-colour operators go to RepairColouring. XObject
        /// operators recurse into the XObject's own content, so drawn forms are reached too. Other
        /// segments are left untouched.
        /// </summary>
        private void RepairForUndefinedOperators(ElementChild segment, Random rnd)
        {
            if (segment.IsSubSegment())
            {
                RepairForUndefinedOperators((ElementCollection)segment, rnd);
                return;
            }
            if (segment.IsOperatorSegment())
            {
                var operatorSegment = segment.GetOperatorSegment();
                if (operatorSegment.IsFillColour())
                {
                    RepairColouring((ColoredElement)operatorSegment, rnd);
                    return;
                }
                if (operatorSegment.IsXObject())
                {
                    var xObject = operatorSegment.GetXObject();
                    RepairForUndefinedOperators(xObject.GetKeyObject().GetObject(), rnd);
                }
            }
        } // RepairForUndefinedOperators

        private static void RepairColouring(ColoredElement setFillColourSpaceOperator, Random rnd)
        {
            // Next(1, 100) returns 1 to 99, and only 50 matches, so about one fill operator in 99
            // changes.
            int neki = rnd.Next(1, 100);
            if (neki == 50)
            {
                double r = 0.43529411764705883;
                double g = 0.6235294117647059;
                double b = 0;

                // Each factor falls in [0.9, 1.1). For example, NextDouble 0.25 gives (5 - 10)/100
                // + 1 = 0.95, so r becomes about 0.4135. Because b starts at 0, it stays 0.
                double rGAN = (rnd.NextDouble() * 20 - 10) / 100 + 1;
                double gGAN = (rnd.NextDouble() * 20 - 10) / 100 + 1;
                double bGAN = (rnd.NextDouble() * 20 - 10) / 100 + 1;
                r = r * rGAN;
                g = g * gGAN;
                b = b * bGAN;

                if (r > 1) r = 1;
                if (r < 0) r = 0;
                if (g > 1) g = 1;
                if (g < 0) g = 0;
                if (b > 1) b = 1;
                if (b < 0) b = 0;

                var setFillColourSpaceOperatorC = setFillColourSpaceOperator;
                // A new ColorChange wraps the operator's current colour space, gets the jittered
                // colour as its default RGB, and is set back on the same operator.
                var colourSpace = new ColorChange(setFillColourSpaceOperator.GetColourSpace());
                    colourSpace.SetDefaultRGB(ColorFactory.FromRGB(r, g, b));

                setFillColourSpaceOperatorC.SetColourSpace(colourSpace);
            }
        } // RepairColouring

        private static void AppendRepairRectangle(IPageNode page)
        {
            var cb = page.GetKeyObject();

            ContentStream2 csm = ContentStream2.CreateNew();
            try
            {
                // The embedded resource bytes are copied into a chunked buffer of equal length,
                // which becomes the overlay's content stream.
                var pb = new ChunkedBuffer(PdfResources.dalsaLio_Watermark.Length);
                ChunkedBuffer.CopyFromArray(PdfResources.dalsaLio_Watermark, 0, pb, 0L, PdfResources.dalsaLio_Watermark.Length);
                csm.With(pb);
                csm.GetPdfContentReader().SetFor_setlinewidth(48.4229);
                csm.GetPdfContentReader().SetFor_rg_a(1021.33);
                csm.GetPdfContentReader().SetFor_f(969.728);
                csm.GetPdfContentReader().SetFor_setgray(1.45641);
                var context = csm.GetResources();
                var XObjects = context.GetPdfStream();
                var xobj = XObjects.GetDictionary();
                // The overlay's resources get a Group dictionary with Knockout and Isolated false,
                // plus a subtype name and a colour space name looked up from the string table.
                var group = new DictionaryObject();
                group.SetValue(CMapOperator.Knockout, new BooleanObject(false));
                group.SetValue(CMapOperator.Isolated, new BooleanObject(false));
                group.SetValue(CMapOperator.GroupSubtype, new NameObject(StringLookup.GetMessage(47788)));
                group.SetValue(CMapOperator.ColorSpace, new NameObject(StringLookup.GetMessage(47816)));
                xobj.SetValue(CMapOperator.Group, group);

                var mtx = new Matrix();
                // Portrait or square pages scale by width / 969.728, and landscape pages by height
                // / 1021.33. A and D get the same factor, so the overlay keeps its aspect.
                if (page.MediaBox.Width <= page.MediaBox.Height)
                {
                    mtx.A = page.MediaBox.Width / 969.728;
                    mtx.D = page.MediaBox.Width / 969.728;
                }
                else
                {
                    mtx.A = page.MediaBox.Height / 1021.33;
                    mtx.D = page.MediaBox.Height / 1021.33;
                }
                // Each offset is half the space left around the scaled overlay, plus 1. For a 612
                // x 792 page, A ≈ 0.6311, E ≈ (612 - 642.6)/2 + 1 ≈ -14.3, and F ≈ (792 - 645.5)/2
                // + 1 ≈ 74.3. Both offsets use A, which equals D here.
                mtx.E = (page.MediaBox.Width - 1018.1509 * mtx.A) / 2 + 1;
                mtx.F = (page.MediaBox.Height - 1022.78641 * mtx.A) / 2 + 1;

                var graphicState = new GraphicsOpacity();
                // The overlay is painted at 10 percent opacity.
                graphicState.SetOpacity(0.1);

                var painter = new WatermarkPainter(cb, mtx, new ResourceCache(), graphicState, csm);
                var watermarkItem = new PageItem(cb, StringLookup.GetMessage(47830)) { painter };
                // The item is appended after the page's existing items.
                cb.GetObject().Add(watermarkItem);
            }
            finally
            {
                // The content stream is disposed even if building the item throws.
                if (csm != null) csm.Dispose();
            }
        } //AppendRepairRectangle

        public void Save()
        {
            Save(SaveOptions.Default);
        } //Save

        public void Save(SaveOptions options)
        {
            // Throws when no path was recorded, as for stream-opened or empty documents unless
            // SetCustomValue was called.
            if (GetCustomValue() == null)
            {
                throw new Exception(StringLookup.GetMessage(47850));
            }
            Save(GetCustomValue(), options);
        } //Save

        public IPageCollection Pages
        {
            get
            {
                // Built once on first access. It subscribes to page changes and is added as a
                // child, so every later PrepareForSave reaches it.
                if (_pages != null) return _pages;
                _pages = new PageCollection(_pdfCatalog.Pages);
                _pages.PageChanged += _Pages_PageChanged;
                AddChild(_pages);
                return _pages;
            } // get
        } // Pages

        private void _Pages_PageChanged(PageCollection sender, Page2 arg)
        {
            OnPageChanged(arg);
        }

        private void OnPageChanged(Page2 args)
        {
            PageChanged?.Invoke(this, args);
        } // OnPageChanged

        /// <summary>
        /// Path of file
        /// </summary>
        public string GetCustomValue()
        {
            return _filePath;
        } // GetCustomValue

        public void SetCustomValue(string value)
        {
            _filePath = value;
        } // SetCustomValue

        /// <summary>
        /// Each metadata property reads the catalog again on every access through static helpers.
        /// Language and identifier go through the _info instance instead.
        /// </summary>
        public string Author => DocumentInfoHelper.GetAuthor(_pdfCatalog);
        public string Subject => DocumentInfoHelper.GetSubject(_pdfCatalog);
        public string Keywords => DocumentInfoHelper.GetKeywords(_pdfCatalog);

        public string Creator => DocumentInfoHelper.GetCreator(_pdfCatalog);

        public string Producer => DocumentInfoHelper.GetProducer(_pdfCatalog);

        /// <summary>
        /// Version of PDF
        /// </summary>
        public PdfVersion Version => _pdfCatalog.Version;

        public string GetLanguage()
        {
            return _info.GetLanguage(_pdfCatalog);
        } // GetLanguage

        public string GetIdentifier()
        {
            return _info.GetIdentifier(_pdfCatalog);
        } // GetIdentifier

        /// <summary>
        /// The time and date that this document was created.
        /// </summary>
        public DateTimeOffset? CreationDate => DocumentInfoHelper.GetCreationDate(_pdfCatalog);

        /// <summary>
        /// The time and date that this document was last modified.
        /// </summary>
        public DateTimeOffset? GetModificationDate()
        {
            return DocumentInfoHelper.GetModificationDate(_pdfCatalog);
        } // GetModificationDate

        public string Title => DocumentInfoHelper.GetTitle(_pdfCatalog);

        /// <inheritdoc/>
        public override void PrepareForSave()
        {
            // Rebuilds only when both the structure root and its parent tree exist, and does so
            // before the children are prepared.
            if (_pdfCatalog.GetStructureRoot() != null && _pdfCatalog.GetStructureRoot().ParentTree != null)
                _pdfCatalog.GetStructureRoot().ParentTree.Rebuild();
            base.PrepareForSave();
        } // PrepareForSave

        public void Dispose()
        {
            if (_pages != null)
            {
                // Detaching first means the collection keeps no handler that points back to this
                // document.
                _pages.PageChanged -= _Pages_PageChanged;
                _pages.Dispose();
            }

            // A native document passed in by a caller is left for that caller to dispose.
            if (_documentToDispose)
            {
                PageDocument.IDocument disposable = GetNativeHandle();
                disposable?.Dispose();
            }

            GC.SuppressFinalize(this);
        } // Dispose

    }

}
