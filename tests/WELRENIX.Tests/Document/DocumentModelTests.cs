/*
 * Exercises the document model from raw PDF objects up through its wrappers. A twelve-object
 * tagged file is built as bytes and loaded; new documents are built in memory, tagged and
 * serialised; and single pieces (page labels, outlines with actions, form fields, structure
 * attributes, annotation dictionaries, text strings, metadata) are set up as plain dictionaries
 * and read back. Where the parser compares with hidden strings, the test takes the same keywords
 * from StringLookup rather than spelling them. Each document lives in a using block, while the
 * attribute, annotation and text-string tests need no document.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Actions;
using AnnotationDictionaries;
using AnnotationKinds;
using AnnotationModels;
using App.Menus.Xml;
using ArrayTypes;
using Chunking;
using ContentRoots;
using DictionaryTypes;
using Document.Names;
using Document.Strings;
using ElementTypes;
using Destinations;
using ErrorKinds;
using Evaluation;
using KeyModels;
using KeyTypes;
using MenuDefinitions;
using MenuItems;
using NativeDocuments;
using Numerals;
using PageElements;
using PdfStreams;
using RefModels;
using Serialization;
using Writing;
using ResourceKeys;
using XmlCopyNodes;
using Xunit;
using PdfIntegers;

namespace WELRENIX.Tests.Document
{
    public class DocumentModelTests
    {
        // Keywords the parser compares with hidden strings: the test writes what those calls give.
        private static readonly string Obj = StringLookup.GetMessage(70834);
        private static readonly string R = StringLookup.GetMessage(54752);
        private static readonly string True = StringLookup.GetMessage(1493845119 ^ 1493918623);

        /// <summary>
        /// Every built file gets a 1.4 header and a trailer pointing /Info at object 12; the
        /// references inside the objects assume they are numbered 1 to 12 in the order passed.
        /// </summary>
        private static byte[] BuildFile(params string[] objects) => PdfFile.Build("1.4", $" /Info 12 0 {R}", objects);

        [Fact]
        public void OpensATaggedDocumentWithItsPagesTagTreeAnnotationsAndOutlines()
        {
            // Object 1, the catalog, asks for version 1.7, which the loaded document must report
            // over the 1.4 header. Object 3 has no box of its own and takes 612 by 792 from the
            // page tree, while object 4 carries its own box, rotation, tab order and link
            // annotation 8. Object 10 maps key 0 to an array naming the heading twice and key 1 to
            // the document element.
            byte[] bytes = BuildFile(
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 5 0 {R} /MarkInfo << /Marked {True} >> /Lang (en-US) /Outlines 9 0 {R} /Version /1.7 >>",
                $"<< /Type /Pages /Kids [3 0 {R} 4 0 {R}] /Count 2 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} /StructParents 0 >>",
                $"<< /Type /Page /Parent 2 0 {R} /Rotate 90 /MediaBox [0 0 200 100] /Annots [8 0 {R}] /Tabs /S >>",
                $"<< /Type /StructTreeRoot /K 6 0 {R} /RoleMap << /Heading /H1 /Odd 5 >> /ParentTree 10 0 {R} >>",
                $"<< /Type /StructElem /S /Document /P 5 0 {R} /Pg 3 0 {R} /K [7 0 {R} << /Type /OBJR /Obj 8 0 {R} /Pg 4 0 {R} >>] >>",
                $"<< /Type /StructElem /S /Heading /P 6 0 {R} /Pg 3 0 {R} /K [0 << /Type /MCR /Pg 4 0 {R} /MCID 1 >>] /Alt <FEFF00480069> /ID (h1) >>",
                $"<< /Type /Annot /Subtype /Link /Rect [0 0 10 10] /StructParent 1 >>",
                $"<< /Type /Outlines /First 11 0 {R} /Last 11 0 {R} /Count 1 >>",
                $"<< /Nums [0 [7 0 {R} 7 0 {R}] 1 6 0 {R}] >>",
                $"<< /Title (Intro) /Parent 9 0 {R} >>",
                $"<< /Title (Report \\200 1) /CreationDate (D:20200101120000Z) >>");

            using (var document = NativeDocumentFactory.Load(new MemoryStream(bytes)))
            {
                Assert.Equal("1.7", document.Version.ToString());
                Assert.Equal(2, document.Pages.Count);
                Assert.Equal(612, document.Pages[0].MediaBox.Width);
                // Object 4 has no CropBox, so the height of 100 comes from its own MediaBox.
                Assert.Equal(100, document.Pages[1].CropBox.Height);
                Assert.Equal(90, document.Pages[1].Rotate);
                Assert.Equal("S", document.Pages[1].Tabs);
                Assert.Equal(AnnotationType.Link, document.Pages[1].GetAnnotations().Single().Type);

                PageContent root = document.GetStructureRoot();
                // /Odd maps to a number rather than a name, so only Heading to H1 is expected in
                // the role map.
                Assert.Equal("H1", root.RoleMap.GetRoleMap().Single().Value);
                Assert.Equal(new List<int> { 0, 1 }, root.ParentTree.GetKeys());
                var top = (StructureElement)root.Kids.Single();
                Assert.Equal("Document", top.GetStructureType());
                Assert.Same(root, top.Parent);
                // The second kid is the OBJR dictionary; its /Pg places the holder on page index
                // 1, and it resolves to the same annotation that page lists.
                var holder = (AnnotationHolder)top.Kids[1];
                Assert.True(holder.IsInline());
                Assert.Equal(1, holder.Page.Index);
                Assert.Equal(document.Pages[1].GetAnnotations()[0], holder.GetAnnotation());

                var heading = (StructureElement)top.Kids[0];
                Assert.Equal("Hi", heading.GetAlternateText());
                Assert.Equal("h1", Encoding.ASCII.GetString(heading.ID));
                // The bare 0 kid uses the heading's own /Pg, page index 0, while the MCR names
                // page index 1 with MCID 1.
                var first = (ContentItemReference)heading.Kids[0];
                var second = (ContentItemReference)heading.Kids[1];
                Assert.Equal(new[] { 0, 0 }, new[] { first.ID, first.Page.Index });
                Assert.Equal(new[] { 1, 1 }, new[] { second.ID, second.Page.Index });
                // Page index 0 has StructParents 0, and entry 0 lists object 7 at position 1, so
                // MCID 1 on that page leads to the heading; page index 1 has no StructParents,
                // hence null.
                Assert.Same(heading, root.GetElement(document.Pages[0], 1));
                Assert.Null(root.GetElement(document.Pages[1], 0));
                // The /ID string h1 finds the heading, and key 1 is one of the parent tree's /Nums
                // keys.
                Assert.Same(heading, root.FromBytes(Encoding.ASCII.GetBytes("h1")));
                Assert.True(root.Contains(1));

                // The title's octal escape \200 must come out as the bullet, and the date's
                // trailing Z gives a zero offset.
                Assert.Equal("Report \u2022 1", document.Info.Title);
                Assert.Equal(new System.DateTimeOffset(2020, 1, 1, 12, 0, 0, System.TimeSpan.Zero), document.Info.CreationDate);
                Assert.Equal("en-US", document.Lang);
                Assert.True(document.MarkInfo.Marked);
                Assert.Equal("Intro", document.Outlines.First.Title);
                // The single outline item has no /Next, so the chain ends after it.
                Assert.Null(document.Outlines.First.Next);
            }
        }

        [Fact]
        public void NewDocumentWritesItsTagTreeAndRebuildsTheParentTree()
        {
            using (var document = NativeDocumentFactory.CreateNew())
            {
                document.Pages.Add(KeyValue.Create(new Rectangle2(0, 0, 612, 792)));
                document.Pages.Add(KeyValue.Create(new Rectangle2(0, 0, 612, 792)));
                KeyValue second = document.Pages[1];
                var annotation = new DictionaryObject();
                annotation.Set(CMapOperator.Subtype, new NameObject("Link"));
                var annots = new WidthArray();
                annots.Add(new PdfReferences.PdfReference(null, annotation));
                // The link annotation is listed on the second page so that the tag tree below can
                // point to it.
                second.GetDictionary().Set(CMapOperator.Annots, annots);

                PageContent root = PageContent.Create(document);
                document.SetStructureRoot(root);
                StructureElement sect = StructureElement.Create("Sect");
                root.Kids.Add(sect);
                StructureElement paragraph = StructureElement.Create("P");
                sect.Kids.Add(paragraph);
                paragraph.Kids.Add(new ContentItemReference(0, document.Pages[0]));
                paragraph.Kids.Add(new ContentItemReference(3, second));
                StructureElement link = StructureElement.Create("Link");
                sect.Kids.Add(link);
                link.Kids.Add(AnnotationHolder.Create(annotation, second));

                // FixChildParents sets the elements' /P links before Rebuild numbers the
                // parent-tree entries; the assertions below rely on both.
                root.FixChildParents();
                root.ParentTree.Rebuild();

                Assert.Equal(2, document.GetCatalog().LookupDictionary(CMapOperator.Pages).LookupNumber(CMapOperator.Count).ToInt32());
                Assert.Same(sect.GetDictionary(), paragraph.GetDictionary().LookupDictionary(CMapOperator.P));
                WidthArray kids = paragraph.GetDictionary().LookupArray(CMapOperator.K);
                Assert.Equal(3, kids.GetDictionary(1).GetInteger(CMapOperator.MCID).GetValue());
                // Rebuild hands out keys in order: page 0 gets 0, the second page 1 and the
                // annotation 2, leaving 3 as the next free key.
                Assert.Equal(0, document.Pages[0].StructParents);
                Assert.Equal(1, second.StructParents);
                Assert.Equal(2, annotation.GetInteger(CMapOperator.StructParent).GetValue());
                Assert.Equal(3, root.ParentTreeNextKey);
                // The second page's entry is indexed by MCID: the paragraph's reference there uses
                // MCID 3, so the array has four slots, 0 to 2 null and 3 the paragraph.
                WidthArray owners = root.ParentTree.GetEntry(1).AsArray();
                Assert.Equal(4, owners.Count);
                Assert.True(owners.Get(0).IsNull());
                Assert.Same(paragraph.GetDictionary(), owners.GetDictionary(3));
                // The annotation's entry names its owning element directly, not through an array.
                Assert.Same(link.GetDictionary(), root.ParentTree.GetEntry(2));

                var saved = new MemoryStream();
                new DocumentSerializer(new WriteContext()).Write(document, saved);
                // Code page 28591 maps each byte to one char, so the saved bytes can be searched
                // as text.
                string text = Encoding.GetEncoding(28591).GetString(saved.ToArray());
                // Sect, P and Link are written as three structure elements, and the link
                // annotation exactly once.
                Assert.Equal(3, text.Split(new[] { "/Type/StructElem" }, System.StringSplitOptions.None).Length - 1);
                Assert.Single(text.Split(new[] { "/Subtype/Link" }, System.StringSplitOptions.None).Skip(1));
            }
        }

        [Fact]
        public void MarkedContentIsFoundByIdAndPageAndTheTreeWalksInPreOrder()
        {
            using (var document = NativeDocumentFactory.CreateNew())
            {
                document.Pages.Add(KeyValue.Create(new Rectangle2(0, 0, 10, 10)));
                document.Pages.Add(KeyValue.Create(new Rectangle2(0, 0, 10, 10)));
                PageContent root = PageContent.Create(document);
                StructureElement part = StructureElement.Create("Part");
                StructureElement span = StructureElement.Create("Span");
                var onFirst = new ContentItemReference(2, document.Pages[0]);
                var onSecond = new ContentItemReference(2, document.Pages[1]);
                root.Kids.Add(part);
                part.Kids.Add(onFirst);
                part.Kids.Add(span);
                span.Kids.Add(onSecond);

                // GetKidByMCID finds onFirst by MCID 2 alone, while GetMCID also needs the page to
                // match, so MCID 2 on page 0 is not found among span's kids.
                Assert.Same(onFirst, part.Kids.GetKidByMCID(2));
                Assert.Null(part.Kids.GetKidByMCID(5));
                Assert.Same(onSecond, span.Kids.GetMCID(document.Pages[1], 2));
                Assert.Null(span.Kids.GetMCID(document.Pages[0], 2));
                // Root's direct kids are structure elements only, so this is false even though
                // references sit one level down.
                Assert.False(root.Kids.HasMarkedContentReferences());

                var walked = new List<IPageElement>();
                // The pre-order walk visits each element before its kids and finishes part's
                // subtree in kid order.
                var walker = root.Kids.GetDepthFirstPreOrderEnumerator();
                while (walker.MoveNext())
                {
                    walked.Add(walker.Current);
                }
                Assert.Equal(new IPageElement[] { part, onFirst, span, onSecond }, walked);

                // BDC and EMC are the hidden operator names the content reader compares with.
                string bdc = StringLookup.GetMessage(89230), emc = StringLookup.GetMessage(89306);
                // Two marked-content sections, P with MCID 0 and Span with MCID 2, make up the
                // second page's content stream.
                byte[] content = Encoding.ASCII.GetBytes($"/P <</MCID 0>> {bdc} {emc} /Span <</MCID 2>> {bdc} {emc}");
                var data = new ChunkedBuffer(content.Length);
                ChunkedBuffer.CopyFromArray(content, 0, data, 0, content.Length);
                document.Pages[1].GetDictionary().Set(CMapOperator.Contents, new PdfStream(new DictionaryObject(), data, null));
                // GetObjectAt looks the MCID up in the page's content: MCID 2 gives the Span
                // section, and page 0 has no content, so it gives null.
                Assert.Equal("Span", document.Pages[1].GetKeyObject().GetObjectAt(onSecond.ID).Tag);
                Assert.Null(document.Pages[0].GetKeyObject().GetObjectAt(onFirst.ID));
            }
        }

        [Fact]
        public void PageCollectionChangesTheNativePagesAndKeepsOneWrapperPerPage()
        {
            using (var document = NativeDocumentFactory.CreateNew())
            {
                document.Pages.Add(KeyValue.Create(new Rectangle2(0, 0, 10, 10)));
                var pages = new PageSource.PageCollection(document.Pages);
                var changed = new List<PageModel.Page2>();
                pages.PageChanged += (sender, page) => changed.Add(page);
                var added = new PageModel.Page2(KeyValue.Create(new Rectangle2(0, 0, 20, 20)));
                // Adding the new page and removing the original leaves only the new one in the
                // native page list, now at index 0.
                pages.Add(added);
                pages.Remove(pages[0]);

                // The same index gives back the same wrapper object each time.
                Assert.Same(pages[0], pages[0]);
                Assert.Same(added, pages.Single());
                Assert.Equal(0, added.Index);
                Assert.Equal(20, document.Pages.Single().MediaBox.Width);
                // Two PageChanged events are expected, for the add and for the remove.
                Assert.Equal(2, changed.Count);
            }
        }

        [Fact]
        public void PageLabelsFollowTheirRanges()
        {
            using (var document = NativeDocumentFactory.CreateNew())
            {
                // With no /PageLabels in the catalog, a page index shows as its one-based number,
                // so index 3 reads 4.
                Assert.Equal("4", NumberFormatter.Instance((Documents.DocumentModel)document).Format(3));
            }
            using (var document = NativeDocumentFactory.CreateNew())
            {
                var decimals = new DictionaryObject();
                decimals.Set(CMapOperator.Style, new NameObject(StringLookup.GetMessage(-836421526 ^ -836402078)));
                var letters = new DictionaryObject();
                letters.Set(CMapOperator.Style, new NameObject(StringLookup.GetMessage(-2029649068 ^ -2029594952)));
                letters.Set(CMapOperator.Prefix, new BinaryOperand(Encoding.ASCII.GetBytes("x-")));
                letters.Set(CMapOperator.Start, new PdfInteger(26));
                var cover = new DictionaryObject();
                cover.Set(CMapOperator.Prefix, new BinaryOperand(Encoding.ASCII.GetBytes("Cover")));
                var lower = new DictionaryObject();
                lower.Set(CMapOperator.Style, new NameObject(StringLookup.GetMessage(-476812326 ^ -476791256)));
                var nums = new WidthArray();
                // Ranges begin at page indexes 0, 2, 4 and 6, each written into /Nums as its start
                // index followed by its label dictionary.
                foreach (var entry in new (int, DictionaryObject)[] { (0, decimals), (2, letters), (4, cover), (6, lower) })
                {
                    nums.Add(new PdfInteger(entry.Item1));
                    nums.Add(entry.Item2);
                }
                var labels = new DictionaryObject();
                labels.Set(CMapOperator.Nums, nums);
                document.GetCatalog().Set(CMapOperator.PageLabels, labels);

                // Instance hands back one formatter per document, as the next assertion checks.
                NumberFormatter formatter = NumberFormatter.Instance((Documents.DocumentModel)document);
                Assert.Same(formatter, NumberFormatter.Instance((Documents.DocumentModel)document));
                // Within a range the count is /Start (1 when absent) plus the offset into the
                // range: index 2 opens the x- range with 26 and shows x-Z, and index 3 uses 27 and
                // shows x-AA. The cover range has a prefix but no style, so both its pages read
                // just Cover.
                Assert.Equal(new[] { "1", "2", "x-Z", "x-AA", "Cover", "Cover", "a" }, Enumerable.Range(0, 7).Select(formatter.Format));
            }
        }

        [Fact]
        public void OutlineItemsChainWithTheirActionsAndWalkIntoXml()
        {
            using (var document = NativeDocumentFactory.CreateNew())
            {
                var outline = new MenuDefinition((NativeDocumentFactory)document);
                var report = new MenuItem("Report");
                outline.Add(report);
                report.AddChild(new MenuItem("Document"));
                report.AddChild(new MenuItem("Result"));
                outline.Add(new MenuItem("About"));
                document.Outlines = outline;

                Assert.Equal(new[] { "Report", "About" }, new[] { document.Outlines.First.Title, document.Outlines.First.Next.Title });
                Assert.Equal("Result", report.First.Next.Title);
                // The root's Count covers all four open items: Report, its two children and About.
                Assert.Equal(4, outline.GetDictionary().GetInteger(CMapOperator.Count).GetValue());
                report.SetExpanded(false);
                // Closing Report makes its Count negative: -2 for its two hidden children.
                Assert.Equal(-2, report.GetDictionary().GetInteger(CMapOperator.Count).GetValue());

                document.Pages.Add(KeyValue.Create(new Rectangle2(0, 0, 612, 792)));
                // The sequence is read back as a chain: a GoTo to an XYZ destination on page 0,
                // then through Next a GoTo to the named destination Result, with nothing after it.
                report.Action = ActionSequence.Create(GoToAction.Create(XyzDestination.Create(document.Pages[0], 72, 700, 0)), GoToAction.Create(new NameObject("Result")));
                var goTo = Assert.IsType<GoToAction>(document.Outlines.First.Action);
                Assert.Equal(ActionType.GoTo, goTo.Type);
                Assert.Same(document.Pages[0].GetDictionary(), goTo.GetDestination().AsArray().GetDictionary(0));
                Assert.Equal("Result", ((GoToAction)goTo.Next).GetDestination().AsName().Name);
                Assert.Null(goTo.Next.Next);

                XmlElement xml = new MenuXmlWriter(document.Outlines).CreateElement(new XmlDocument());
                // Report becomes an element with two child nodes and About one with none; a null
                // outline yields an empty element.
                Assert.Equal(new[] { 2, 0 }, xml.ChildNodes.Cast<XmlNode>().Select(item => item.ChildNodes.Count));
                Assert.Equal(0, new MenuXmlWriter(null).CreateElement(new XmlDocument()).ChildNodes.Count);
            }
        }

        [Fact]
        public void FormFieldsInheritTheirTypeAndEndAtTerminalFields()
        {
            using (var document = NativeDocumentFactory.CreateNew())
            {
                DictionaryObject Field(string name)
                {
                    var field = new DictionaryObject();
                    if (name != null)
                        field.Set(CMapOperator.T, new BinaryOperand(Encoding.ASCII.GetBytes(name)));
                    return field;
                }
                // The widget dictionary has no /T, so it is not counted as a field kid.
                DictionaryObject address = Field("address"), street = Field("street"), widget = Field(null);
                address.Set(CMapOperator.FT, new NameObject("Tx"));
                street.Set(CMapOperator.Parent, new PdfReferences.PdfReference(null, address));
                street.Set(CMapOperator.TU, new BinaryOperand(Encoding.ASCII.GetBytes("Street")));
                var kids = new WidthArray();
                kids.Add(street);
                kids.Add(widget);
                address.Set(CMapOperator.Kids, kids);
                var fields = new WidthArray();
                fields.Add(address);
                var acroForm = new DictionaryObject();
                acroForm.Set(CMapOperator.Fields, fields);
                document.GetCatalog().Set(CMapOperator.AcroForm, acroForm);

                FormFields.FormField root = document.AcroForm.Fields.Get(0);
                Assert.False(root.HasValue());
                // Street is address's only field kid; it has no /FT of its own and inherits Tx
                // from its parent, and having no field kids makes it the terminal field that can
                // hold a value.
                FormFields.FormField terminal = root.Kids.Single();
                Assert.True(terminal.HasValue());
                Assert.Equal(FormFields.FormFieldType.Tx, terminal.GetFieldType());
                Assert.Equal("Street", terminal.TU);
                Assert.Equal("address", terminal.Parent.T);
            }
        }

        [Fact]
        public void AttributesTakeTheFirstLayoutAndTableObjects()
        {
            DictionaryObject Owner(string owner)
            {
                var attributes = new DictionaryObject();
                attributes.Set(CMapOperator.O, new NameObject(owner));
                return attributes;
            }
            DictionaryObject layout = Owner("Layout"), later = Owner("Layout"), table = Owner("Table");
            layout.Set(CMapOperator.Placement, new NameObject("Start"));
            layout.Set(CMapOperator.BBox, new Rectangle2(10, 20, 0, 0).ToArray());
            later.Set(CMapOperator.Placement, new NameObject("Block"));
            var headers = new WidthArray();
            headers.Add(new BinaryOperand(Encoding.ASCII.GetBytes("th1")));
            table.Set(CMapOperator.Headers, headers);
            table.Set(CMapOperator.Scope, new NameObject("Both"));
            var list = new WidthArray();
            // The list mixes a Layout dictionary, a bare integer, a Table dictionary and a second
            // Layout dictionary.
            foreach (var item in new ObjectTypes.PdfObject[] { layout, new PdfInteger(0), table, later })
            {
                list.Add(item);
            }
            StructureElement cell = StructureElement.Create("TD");
            cell.GetDictionary().Set(CMapOperator.A, list);

            // Only the first Layout dictionary counts: its Start placement makes the element
            // floating and not a block, though the later one says Block, and the integer is passed
            // over.
            ElementAttributes attributes = cell.GetAttributes();
            Assert.True(attributes.IsFloating());
            Assert.False(attributes.IsBlock());
            Assert.Equal(10, attributes.Layout.GetBBox().GetRight());
            // Scope Both marks the cell as a heading, and ColSpan stays null because it was never
            // set.
            Assert.True(attributes.IsHeading());
            Assert.Equal("th1", Encoding.ASCII.GetString(attributes.Table.Headers.Single()));
            Assert.Null(attributes.Table.ColSpan);
            // An element without /A has no attributes object.
            Assert.Null(StructureElement.Create("P").GetAttributes());
        }

        [Theory]
        [InlineData("Link", 0, "Link", false)]
        [InlineData("3D", 2, "ThreeD", true)]
        [InlineData("Form", 6, null, true)]
        public void AnnotationKindAndHiddenFlagAreRead(string subtype, int flags, string type, bool hidden)
        {
            // Flag value 2 is the hidden bit of /F, and 6 includes it. A subtype the enumeration
            // lacks, such as Form, gives a null Type, while 3D maps to ThreeD.
            var dictionary = new DictionaryObject();
            dictionary.Set(CMapOperator.Subtype, new NameObject(subtype));
            dictionary.Set(CMapOperator.F, new PdfInteger(flags));
            var annotation = new AnnotationDictionary(dictionary);
            Assert.Equal(type, annotation.Type?.ToString());
            Assert.Equal(hidden, annotation.IsHidden());
        }

        [Theory]
        [InlineData(new byte[] { 0x41, 0x80, 0xA0, 0x18, 0xAD }, "A\u2022\u20AC\u02D8")]
        [InlineData(new byte[] { 0xFE, 0xFF, 0x00, 0xE9, 0x4E, 0x2D }, "\u00E9\u4E2D")]
        [InlineData(new byte[] { 0xEF, 0xBB, 0xBF, 0xC3, 0xA9 }, "\u00E9")]
        public void TextStringsDecode(byte[] data, string expected)
        {
            // Bytes with no marker are read as single-byte PDF text, a leading FE FF as UTF-16
            // big-endian and a leading EF BB BF as UTF-8.
            Assert.Equal(expected, Evaluator.Decode(data));
        }

        [Fact]
        public void MetadataWithAnXmlDeclarationIsCopied()
        {
            // The packet opens with an XML declaration ahead of the xpacket instruction, and the
            // copy must still yield xmpmeta as its only child node.
            byte[] packet = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><?xpacket begin=\"\"?><x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><a/></x:xmpmeta>");
            var data = new ChunkedBuffer(packet.Length);
            ChunkedBuffer.CopyFromArray(packet, 0, data, 0, packet.Length);
            using (var document = NativeDocumentFactory.CreateNew())
            {
                document.GetCatalog().Set(CMapOperator.Metadata, new PdfStream(new DictionaryObject(), data, null));
                XmlElement xml = new XmlContentNode(document.Metadata).CreateElement(new XmlDocument());
                Assert.Equal("xmpmeta", xml.ChildNodes.Cast<XmlNode>().Single().LocalName);
            }
        }
    }
}
