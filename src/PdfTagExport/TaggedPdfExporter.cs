/*
 * Converts the structure tree of a tagged PDF into one HTML-encoded markup file inside a new
 * temporary folder. Export opens the PDF for the rasterizer, creates the folder and walks the tree
 * recursively. write_kids sends each kid to an element, content-item or annotation writer, and
 * write_element chooses a block, figure, widget or general writer; tables and lists have their own
 * row, cell and item walkers. Every writer appends to the shared sb writer and reads the shared
 * roleMap, and figures are also rendered into image files beside the markup. Export sets basePath,
 * pdfDocument and sb before any writer runs, so the writers work only inside an Export call.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using SkiaSharp;
using App.Fields;
using ContentNodes;
using Documents;
using PageElements;
using StructureTree;
using RasterDocument = TallComponents.PDF.Rasterizer.Document;
using Page = TallComponents.PDF.Rasterizer.Page;
using Orientation = TallComponents.PDF.Rasterizer.Orientation;
using PageBoundary = TallComponents.PDF.Rasterizer.PageBoundary;
using Rectangle = TallComponents.PDF.Rasterizer.Rectangle;
using StructureElement = ElementTypes.StructureElement;
using ContentItemReference = RefModels.ContentItemReference;
using AnnotationType = AnnotationKinds.AnnotationType;
using DictionaryObject = DictionaryTypes.DictionaryObject;
using CMapOperator = KeyModels.CMapOperator;
using RoleEntry = RoleMapping.RoleEntry;
using StringLookup = ResourceKeys.StringLookup;
using AnnotationHolder = AnnotationModels.AnnotationHolder;
using AnnotationDictionary = AnnotationDictionaries.AnnotationDictionary;
using WidgetElement = WidgetModels.WidgetElement;
using FormFieldElement = FormModels.FormFieldElement;
using Reference = ReferenceModels.Reference;
using Evaluator = Evaluation.Evaluator;
using PdfNameObject = PdfStrings.PdfNameObject;
using ContentStream2 = ContentStreams.ContentStream2;
using IStructureElement = StructureElements.IStructureElement;
using ElementUtils = StructureAnalysis.ElementUtils;

namespace PdfTagExport
{
    internal partial class TaggedPdfExporter
    {
        /// <summary>
        /// Path given to the constructor; the file is opened read-only once per Export call, not
        /// when the exporter is created.
        /// </summary>
        readonly string pdfPath;
        /// <summary>
        /// Folder that holds this export's markup and figure images; each Export call replaces it
        /// with a new random folder, and render_element_image writes its images here.
        /// </summary>
        string basePath;
        /// <summary>
        /// Document model whose structure tree is walked and whose pages resolve content items that
        /// have no stream reference.
        /// </summary>
        readonly IDocument wc;
        /// <summary>
        /// Read once in the constructor and null when the document has no structure tree; it is
        /// passed to every ElementUtils call that maps a tag to its role.
        /// </summary>
        readonly RoleEntry roleMap;
        /// <summary>
        /// Rasterizer view of the same file, used only to render figure images; it is assigned by
        /// Export and reads from the stream that Export holds open.
        /// </summary>
        RasterDocument pdfDocument;
        /// <summary>
        /// Markup writer for the current export; besides appending, it can reserve slots and fill
        /// them later, which write_figure_element depends on.
        /// </summary>
        HtmlWriter sb;
        readonly StringBuilder classBuilder;
        readonly StringBuilder textBuilder;

        /// <summary>
        /// Only stores the inputs and the role map, so no file access happens here; the
        /// null-conditional gives a null roleMap when rv has no structure tree.
        /// </summary>
        public TaggedPdfExporter(string p, IDocument rv)
        {
            pdfPath = p;
            wc = rv;
            roleMap = rv.GetNativeHandle().GetStructureTree()?.RoleMap;
            classBuilder = new StringBuilder();
            textBuilder = new StringBuilder();
        }

        /// <summary>
        /// Returns the folder and the markup file path; the caller owns the folder, which also
        /// holds the figure images that the markup names relative to it.
        /// </summary>
        public (string basePath, string fileName) Export()
        {
            // The rasterizer reads its pages from the stream as they are drawn, so the stream
            // stays open until the export is done.
            using var pdfStream = new FileStream(pdfPath, FileMode.Open, FileAccess.Read);
            pdfDocument = new RasterDocument(pdfStream);

            // A new random folder on every call keeps the files of repeated exports apart.
            basePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            var fileName = Path.Combine(basePath, StringLookup.GetMessage(550638584 ^ 550667328));
            // The folder must exist before the StreamWriter below creates the markup file in it,
            // and before any figure image is saved during the walk.
            Directory.CreateDirectory(basePath);

            sb = new HtmlWriter();
            write_begin_html();
            // With no structure tree only the opening and closing markup is written, so the file
            // has no body content.
            if (wc.GetNativeHandle().GetStructureTree() != null)
                write_kids(wc.GetNativeHandle().GetStructureTree().Kids);
            write_end_html();

            // The whole document is built in memory during the walk and written in one go at the
            // end; StreamWriter uses UTF-8 when no encoding is given.
            using (var stream = new StreamWriter(fileName))
                stream.Write(sb.Concat());

            return (basePath, fileName);
        }

        /// <summary>
        /// Opens four tags and closes two, which leaves two open for write_end_html to close after
        /// the body. The style path is built from the application's startup folder and appended as
        /// is, without HTML encoding.
        /// </summary>
        void write_begin_html()
        {
            var stylePath = Path.Combine(System.Windows.Forms.Application.StartupPath, StringLookup.GetMessage(-1612125728 ^ -1612153296));
            sb.Append(StringLookup.GetMessage(627685273 ^ 627646575));
            open_tag(StringLookup.GetMessage(-939491779 >> 1 ^ -469719080), Array.Empty<string>());
            open_tag(StringLookup.GetMessage(1400924153 ^ 1400962859), Array.Empty<string>());
            sb.Append(StringLookup.GetMessage(unchecked(-(1767453179)) ^ -1767483685)).Append(StringLookup.GetMessage(-940753645 << 1 ^ -1881480384)).Append(stylePath).Append(StringLookup.GetMessage(1092819587 ^ 1092846407));
            close_tag(StringLookup.GetMessage(1049041947 >> 4 ^ 65595667));
            open_tag(StringLookup.GetMessage(1263127 ^ 1302491), Array.Empty<string>());
            open_tag(StringLookup.GetMessage(-1834216411 >> 4 ^ -114665318), Array.Empty<string>());
            sb.Append(StringLookup.GetMessage(-1834216411 >> 4 ^ -114665302));
            close_tag(StringLookup.GetMessage(-794504410 ^ -794539266));
        }

        /// <summary>
        /// Closes the two tags that write_begin_html leaves open, so the two methods must stay
        /// paired.
        /// </summary>
        void write_end_html()
        {
            close_tag(StringLookup.GetMessage(-1189049083 ^ -1189079863));
            close_tag(StringLookup.GetMessage(-1227216925 ^ -1227178203));
        }

        /// <summary>
        /// Writes the kids in their stored order. Each cast depends on the predicate above it
        /// matching the runtime type, and a mismatch throws InvalidCastException; a kid that
        /// matches none of the three predicates is skipped without output.
        /// </summary>
        void write_kids(IStructElementList list)
        {
            foreach (var kid in list)
            {
                if (kid.IsSpan())
                {
                    write_element((StructureElement)kid);
                }
                else if (kid.IsBlock())
                {
                    write_object((ContentItemReference)kid);
                }
                else if (kid.IsInline())
                {
                    write_reference((AnnotationHolder)kid);
                }
            }
        }

        /// <summary>
        /// The checks run in a fixed order of precedence: an element that counts as both a block
        /// container and an illustration is written as a block, and widgets are reached only when
        /// neither earlier test matches.
        /// </summary>
        void write_element(StructureElement e)
        {
            // ActualText replaces the whole element: its text is written with no wrapper, and none
            // of its kids are visited.
            if (e.ActualText != null)
            {
                write_text(e.ActualText);
                return;
            }

            // Coded-text structure types take the block route even when ElementUtils does not
            // count them as block containers.
            if (ElementUtils.IsBlockContainer(e, roleMap) || ElementUtils.IsCodedText(e.GetStructureType()))
            {
                write_block_element(e);
                return;
            }

            if (ElementUtils.IsIllustration(e, roleMap))
            {
                write_figure_element(e);
                return;
            }

            if (ElementUtils.IsWidget(e, roleMap))
            {
                write_widget(e);
                return;
            }

            write_general_element(e);
        }

        /// <summary>
        /// Writes an outer wrapper, then the content, then an optional expansion, and finally
        /// closes the wrapper at the end of the method. Tables and lists get caption and row or
        /// item handling; every other role falls back to write_kids.
        /// </summary>
        void write_block_element(StructureElement e)
        {
            // When the element has no mapped tag a fixed fallback string is used; the result is
            // HTML-encoded, so the plain-string comparisons below match only names with no
            // characters that encoding changes.
            string role = WebUtility.HtmlEncode(ElementUtils.GetStructTagMapped(e, roleMap) ?? StringLookup.GetMessage(-367514745 ^ -367480789));
            // tag keeps the mapped name because role may be overwritten for coded text below, and
            // the heading level is parsed from tag.
            string tag = role;
            if (ElementUtils.IsCodedText(e.GetStructureType()))
                role = StringLookup.GetMessage(1107297372 ^ 1107337186);
            string display = ElementUtils.IsInlineElement(e) ? StringLookup.GetMessage(-895765981 ^ -895800841) : StringLookup.GetMessage(1365550993 ^ 1365523543);

            open_tag(StringLookup.GetMessage(1400924153 ^ 1400962057), new string[] { StringLookup.GetMessage(-1824035525 ^ -1824000319), role, StringLookup.GetMessage(-940753645 << 1 ^ -1881513632), display });
            Tag(StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72720346), new string[] { StringLookup.GetMessage(285057297 ^ 285031683), role, StringLookup.GetMessage(1365550993 ^ 1365523343) });

            // The level is the integer after the tag's first character: a heading tag whose
            // remaining characters are "3" gives level 3. Heading tags other than the one excluded
            // here must have that integer form, or int.Parse throws FormatException.
            if (ElementUtils.IsHeading(e, roleMap) && tag != StringLookup.GetMessage(-476812326 ^ -476814094))
            {
                int level = int.Parse(tag.Substring(1));
                Tag(StringLookup.GetMessage(51270771 >> 2 ^ 12783340), new string[] { StringLookup.GetMessage(-1082873758 ^ -1082903480), level.ToString(CultureInfo.InvariantCulture) });
            }

            // Every character after the first must be a single digit. For a structure type of
            // length 3 ending in "4" and "7", Tag runs twice, with the pairs (1, 4) and (2, 7); a
            // non-digit character throws FormatException.
            if (ElementUtils.IsCodedText(e.GetStructureType()))
            {
                string code = e.GetStructureType();
                for (int n = 1; n < code.Length; n++)
                {
                    int digit = int.Parse(code.Substring(n, 1));
                    Tag(StringLookup.GetMessage(-455327446 ^ -455288102), new string[] { StringLookup.GetMessage(1046326924 + 520870580 ^ 1567167870), n.ToString(CultureInfo.InvariantCulture), StringLookup.GetMessage(1029908452 + 410105151 ^ 1439973741), digit.ToString(CultureInfo.InvariantCulture) });
                }
            }

            // This branch runs when the method is reached from write_list_items, which does not go
            // through write_element and its early return for ActualText.
            if (e.ActualText != null)
            {
                open_tag(StringLookup.GetMessage(-201044978 ^ -201009154), new string[] { StringLookup.GetMessage(-1674534258 ^ -1674559782), role, StringLookup.GetMessage(769507703 << 4 ^ -572749032) });
                write_text(e.ActualText);
                close_tag(StringLookup.GetMessage(1795043136 ^ 1795077296));
            }
            else
            {
                open_tag(StringLookup.GetMessage(627685273 ^ 627649641), new string[] { StringLookup.GetMessage(-455327446 ^ -455287426), role, StringLookup.GetMessage(~591096689 ^ -591132442) });
                // Table role: a leading caption is tried on the first kid, the rows are written by
                // write_table_rows, and a trailing caption is tried on the last kid.
                if (string.Equals(role, StringLookup.GetMessage(unchecked(-(1767453179)) ^ -1767451461)))
                {
                    if (e.Kids.Count > 0 && e.Kids[0].IsSpan())
                        write_caption((StructureElement)e.Kids[0], true);
                    sb.Append(StringLookup.GetMessage(1622820122 ^ 1622858086));
                    write_table_rows(e.Kids);
                    close_tag(StringLookup.GetMessage(-201044978 ^ -201011040));
                    // A trailing caption needs at least three kids, so with exactly two kids the
                    // last one is never treated as a caption.
                    if (e.Kids.Count > 2 && e.Kids[e.Kids.Count - 1].IsSpan())
                        write_caption((StructureElement)e.Kids[e.Kids.Count - 1], false);
                }
                else if (string.Equals(role, StringLookup.GetMessage(unchecked(-(-871608256)) ^ 871609894)))
                {
                    if (e.Kids.Count > 0 && e.Kids[0].IsSpan())
                        write_caption((StructureElement)e.Kids[0], true);
                    write_list_items(e.Kids);
                    if (e.Kids.Count > 2 && e.Kids[e.Kids.Count - 1].IsSpan())
                        write_caption((StructureElement)e.Kids[e.Kids.Count - 1], false);
                }
                else
                {
                    write_kids(e.Kids);
                }
                close_tag(StringLookup.GetMessage(29138095 >> 3 ^ 3606629));

                // The expansion text is written after the main content has been closed, still
                // inside the outer wrapper, so it follows the content in the output.
                if (e.GetExpansion() != null)
                {
                    open_tag(StringLookup.GetMessage(1111207527 >> 3 ^ 138931772), new string[] { StringLookup.GetMessage(978487190 + 543240757 ^ 1521689975), role });
                    Tag(StringLookup.GetMessage(110110309 ^ -1002625248 ^ -1028810059), new string[] { StringLookup.GetMessage(-1189049083 ^ -1189080587) });
                    open_tag(StringLookup.GetMessage(unchecked(1699737467 + 1308414773) ^ -1286842048), new string[] { StringLookup.GetMessage(-1498671062 ^ -1498643330), role, StringLookup.GetMessage(-(-1440148036) ^ 1440118316) });
                    write_text(e.GetExpansion());
                    close_tag(StringLookup.GetMessage(unchecked(-1975348383 - 1975648920) ^ 343935801));
                    close_tag(StringLookup.GetMessage(978487190 + 543240757 ^ 1521689147));
                }
            }
            close_tag(StringLookup.GetMessage(1029908452 + 410105151 ^ 1439975123));
        }

        /// <summary>
        /// Writes nothing unless the element's mapped tag, or the fallback used when it has none,
        /// equals one specific caption tag. So the callers can pass the first or last kid without
        /// checking its role.
        /// </summary>
        void write_caption(StructureElement e, bool first)
        {
            if ((ElementUtils.GetStructTagMapped(e, roleMap) ?? StringLookup.GetMessage(1107297372 ^ 1107337200)) != StringLookup.GetMessage(-342315291 ^ -342312833))
                return;

            // first picks one of two attribute strings, which keeps a leading caption distinct
            // from a trailing one.
            open_tag(StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023136276), new string[] { first ? StringLookup.GetMessage(1410085979 ^ 1410115943) : StringLookup.GetMessage(-455327446 ^ -455287776) });
            write_element(e);
            close_tag(StringLookup.GetMessage(-1344859039 << 2 ^ -1084437900));
        }

        /// <summary>
        /// Handles only element kids: rows are written with their cells, and three grouping roles
        /// recurse into their own kids. Any other role, and any non-element kid, is dropped, so
        /// content placed directly under a table outside a row produces no output.
        /// </summary>
        void write_table_rows(IStructElementList list)
        {
            foreach (var kid in list)
            {
                if (kid.IsSpan())
                {
                    var element = (StructureElement)kid;
                    string role = WebUtility.HtmlEncode(ElementUtils.GetStructTagMapped(element, roleMap) ?? StringLookup.GetMessage(1795043136 ^ 1795077356));
                    if (string.Equals(role, StringLookup.GetMessage(-1612125728 ^ -1612123396)))
                    {
                        // The row's opening tag is written with no attribute array.
                        open_tag(StringLookup.GetMessage(unchecked(-269789172 + -2142251449) ^ 1882960699), null);
                        open_tag(StringLookup.GetMessage(-1006996983 ^ -1006964871), new string[] { role });
                        sb.Append(StringLookup.GetMessage(-1184960332 ^ -1184993844));
                        close_tag(StringLookup.GetMessage(1062356848 - -734201445 ^ 1796591781));
                        write_table_cells(element.Kids);
                        close_tag(StringLookup.GetMessage(~976880980 ^ -976918589));
                    }
                    else if (string.Equals(role, StringLookup.GetMessage(-616501782 ^ -2056144707 ^ 1580289967)) ||
                             string.Equals(role, StringLookup.GetMessage(1344253222 << 5 ^ 66436620)) ||
                             string.Equals(role, StringLookup.GetMessage(1935349115 ^ 1935347609)))
                    {
                        write_table_rows(element.Kids);
                    }
                }
            }
        }

        /// <summary>
        /// Only two cell roles are written; other kids of the row produce nothing.
        /// </summary>
        void write_table_cells(IStructElementList list)
        {
            foreach (var kid in list)
            {
                if (kid.IsSpan())
                {
                    var element = (StructureElement)kid;
                    string role = WebUtility.HtmlEncode(ElementUtils.GetStructTagMapped(element, roleMap) ?? StringLookup.GetMessage(1399948831 - 1091270228 ^ 308712551));
                    if (role == StringLookup.GetMessage(-1189049083 ^ -1189046305) || role == StringLookup.GetMessage(-(-69877234) ^ 69871362))
                    {
                        // The opening tag is assembled by hand so that the cell attributes and id
                        // can go inside it. The last cell gets a different prefix; because IndexOf
                        // scans the list, a row of n cells costs on the order of n squared
                        // comparisons.
                        sb.Append(list.IndexOf(kid) == list.Count - 1 ? StringLookup.GetMessage(-367514745 ^ -367479183) : StringLookup.GetMessage(-1345871030 - 697204467 ^ -2043037201)).Append(role).Append(StringLookup.GetMessage(-(694742384) ^ -694743396));
                        write_cell_attributes(element);
                        // ElementId holds bytes, so it is decoded as UTF-8 and HTML-encoded before
                        // it is placed in the tag.
                        if (element.ElementId != null)
                        {
                            sb.Append(StringLookup.GetMessage(1107297372 ^ 1107335778)).Append(WebUtility.HtmlEncode(Encoding.UTF8.GetString(element.ElementId))).Append(StringLookup.GetMessage(136517628 ^ 136514544));
                        }
                        sb.Append(StringLookup.GetMessage(1344253222 << 5 ^ 66403874));
                        Tag(StringLookup.GetMessage(817103016 ^ 817142616), new string[] { StringLookup.GetMessage(1396435778 ^ 1396406096), role, StringLookup.GetMessage(-1338279430 ^ -1338251804) });
                        write_kids(element.Kids);
                        close_tag(StringLookup.GetMessage(-774017078 ^ -773983558));
                    }
                }
            }
        }

        /// <summary>
        /// Appends inside an opening tag that write_table_cells has started and closes afterwards,
        /// so the output must stay in attribute form.
        /// </summary>
        void write_cell_attributes(IStructureElement e)
        {
            if (e.GetAnnotations() == null)
                return;
            // This string is appended whenever annotations exist, even when they carry no table
            // data and the method returns just below.
            sb.Append(StringLookup.GetMessage(-688671256 ^ -688673106));
            if (e.GetAnnotations().Table == null)
                return;

            if (e.GetAnnotations().Table.ColSpan.HasValue)
                sb.Append(StringLookup.GetMessage(-1951294378 ^ -1951333862)).Append(e.GetAnnotations().Table.ColSpan.Value.ToString()).Append(StringLookup.GetMessage(1126090649 >> 1 ^ 563052480));
            if (e.GetAnnotations().Table.RowSpan.HasValue)
                sb.Append(StringLookup.GetMessage(649946265 ^ 649984763)).Append(e.GetAnnotations().Table.RowSpan.Value.ToString()).Append(StringLookup.GetMessage(1188957657 ^ 1188958677));

            if (e.GetAnnotations().Table.Headers == null)
                return;
            // Each header entry is decoded from UTF-8 and the entries are joined with a fixed
            // separator. The joined string is HTML-encoded once: entries "a" and "b" become "a",
            // the separator, then "b", encoded as a whole.
            string headers = string.Join(StringLookup.GetMessage(-1227216925 ^ -1227211611), e.GetAnnotations().Table.Headers.Select(bytes => Encoding.UTF8.GetString(bytes)));
            sb.Append(StringLookup.GetMessage(-367514745 ^ -367479297)).Append(WebUtility.HtmlEncode(headers)).Append(StringLookup.GetMessage(-642219878 ^ -642212714));
        }

        /// <summary>
        /// One role is written as a list item with nested wrappers around its parts. A second role
        /// is passed to write_block_element, which can write a nested list; all other kids are
        /// ignored.
        /// </summary>
        void write_list_items(IStructElementList list)
        {
            foreach (var kid in list)
            {
                if (kid.IsSpan())
                {
                    var element = (StructureElement)kid;
                    string role = WebUtility.HtmlEncode(ElementUtils.GetStructTagMapped(element, roleMap) ?? StringLookup.GetMessage(unchecked(1699737467 + 1308414773) ^ -1286842084));
                    if (string.Equals(role, StringLookup.GetMessage(214922526 - -1828420039 ^ 2043344097)))
                    {
                        open_tag(StringLookup.GetMessage(-(1169597824) ^ -1169571472), new string[] { StringLookup.GetMessage(-(836421526) ^ -836394096), role });
                        Tag(StringLookup.GetMessage(-616501782 ^ -2056144707 ^ 1580322471), new string[] { StringLookup.GetMessage(136517628 ^ 136547310), role, StringLookup.GetMessage(1188957657 ^ 1188991431) });
                        open_tag(StringLookup.GetMessage(1396435778 ^ 1396404402), new string[] { string.Concat(StringLookup.GetMessage(-1638722002 ^ -1638692230), role, StringLookup.GetMessage(-(2028107112) ^ -2028136720)) });
                        write_list_item_parts(element.Kids);
                        close_tag(StringLookup.GetMessage(1365550993 ^ 1365523553));
                        close_tag(StringLookup.GetMessage(-1951294378 ^ -1951332442));
                    }
                    else if (string.Equals(role, StringLookup.GetMessage(1344253222 << 5 ^ 66436390)))
                    {
                        write_block_element(element);
                    }
                }
            }
        }

        /// <summary>
        /// Two part roles get their own wrappers; any other element goes through write_element, and
        /// content items through write_object. Inline annotation kids are dropped here, unlike in
        /// write_kids.
        /// </summary>
        void write_list_item_parts(IStructElementList list)
        {
            foreach (var kid in list)
            {
                if (kid.IsSpan())
                {
                    var element = (StructureElement)kid;
                    string role = WebUtility.HtmlEncode(ElementUtils.GetStructTagMapped(element, roleMap) ?? StringLookup.GetMessage(-(1641709450) ^ -1641735206));
                    if (role == StringLookup.GetMessage(-(-871608256) ^ 871609900) || role == StringLookup.GetMessage(-(1767453179) ^ -1767450637))
                    {
                        open_tag(StringLookup.GetMessage(-1464746784 << 6 ^ 745513968), new string[] { StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72720340), role });
                        Tag(StringLookup.GetMessage(1126090649 >> 1 ^ 563083324), new string[] { StringLookup.GetMessage(-1121244941 >> 6 ^ -17551183), role, StringLookup.GetMessage(-1824035525 ^ -1824001755) });
                        open_tag(StringLookup.GetMessage(unchecked(-575197598 + -1960064289) ^ 1759666865), new string[] { StringLookup.GetMessage(-1555683618 ^ -1555645814), role, StringLookup.GetMessage(1410085979 ^ 1410115635) });
                        write_kids(element.Kids);
                        close_tag(StringLookup.GetMessage(1946879252 >> 6 ^ 30455780));
                        close_tag(StringLookup.GetMessage(1493845119 ^ 1493884815));
                    }
                    else
                    {
                        write_element(element);
                    }
                }
                else if (kid.IsBlock())
                {
                    write_object((ContentItemReference)kid);
                }
            }
        }

        /// <summary>
        /// Finds the content node in one of two ways. A stream reference is resolved and searched
        /// by ID, and a target that is not a ContentStream2 writes nothing. Otherwise the node is
        /// looked up by ID in the referenced page's key object, so r.Page.Index must be a valid
        /// page index for wc.
        /// </summary>
        void write_object(ContentItemReference r)
        {
            IContentNode node = null;
            if (r.GetStreamReference() != null)
            {
                var stream = r.GetStreamReference().Resolve().GetValue() as ContentStream2;
                if (stream != null)
                    node = stream.GetContent().FindById(r.ID);
            }
            else
            {
                node = wc.Pages[r.Page.Index].GetKeyObject().GetObjectAt(r.ID);
            }
            // A reference that finds no node is skipped without output.
            if (node == null)
                return;
            write_text(node.UnicodeText);
        }

        /// <summary>
        /// Only AnnotationDictionary annotations are handled. Links write their Contents text,
        /// widgets write field markup, and every other annotation type writes nothing.
        /// </summary>
        void write_reference(AnnotationHolder holder)
        {
            var annotation = holder.GetAnnotation() as AnnotationDictionary;
            if (annotation == null)
                return;

            var type = annotation.Type;
            if (type == AnnotationType.Link)
            {
                write_text(annotation.Contents);
            }
            else if (type == AnnotationType.Widget)
            {
                var widgetField = ((WidgetElement)annotation).GetField();
                // When the widget's field is not itself a FormFieldElement, its parent supplies
                // the type, value and flags.
                IFormField field = widgetField is FormFieldElement ? (IFormField)widgetField : widgetField.Parent;
                var fieldType = field.FieldType.AsName().Symbol;
                var valueReference = field.Value as Reference;
                // Only values stored as a Reference are evaluated; any other value gives an empty
                // string. The value is HTML-encoded once here and appended as is below.
                string value = WebUtility.HtmlEncode(valueReference != null ? Evaluator.Evaluate(valueReference).GetText() : string.Empty);
                DictionaryObject dictionary = annotation.GetFormField().GetIdentity();

                // The name comes from the T entry of the form field's identity dictionary, or else
                // from the T entry of its Parent dictionary, or else stays empty.
                string name;
                var nameObject = dictionary.Get(CMapOperator.T) as PdfNameObject;
                if (nameObject != null)
                {
                    name = Evaluator.Evaluate(Reference.FromBytes(nameObject.GetBytes())).GetText();
                }
                else
                {
                    name = "";
                    var parent = dictionary.Get(CMapOperator.Parent) as DictionaryObject;
                    if (parent != null)
                    {
                        var parentName = parent.Get(CMapOperator.T) as PdfNameObject;
                        if (parentName != null)
                            name = Evaluator.Evaluate(Reference.FromBytes(parentName.GetBytes())).GetText();
                    }
                }

                // The three button branches cover every combination of the two flag values: 65536
                // set; both clear; 65536 clear with 32768 set. So exactly one of them runs for
                // each button field.
                if (fieldType == CMapOperator.Btn)
                {
                    int flags = field.FieldFlags != null ? field.FieldFlags.AsNumber().ToInt32() : 0;
                    if ((flags & 65536) != 0)
                    {
                        sb.Append(StringLookup.GetMessage(-(-871608256) ^ 871575886)).Append(WebUtility.HtmlEncode(name)).Append(StringLookup.GetMessage(1136729771 ^ -1378469942 ^ -300435921));
                        sb.Append(StringLookup.GetMessage(1049041947 >> 4 ^ 65597089)).Append(value).Append(StringLookup.GetMessage(~-1938878813 ^ 1938843800));
                    }
                    else if ((flags & 65536) == 0 && (flags & 32768) == 0)
                    {
                        // The export value is joined to the name with a fixed separator, so a
                        // field named "group" with export value "A" gets a distinct name for each
                        // state.
                        name = string.Concat(name, StringLookup.GetMessage(379899479 ^ 379867595), export_value(dictionary));
                        sb.Append(StringLookup.GetMessage(-1674534258 ^ -1674560512)).Append(WebUtility.HtmlEncode(name)).Append(StringLookup.GetMessage(1046326924 + 520870580 ^ 1567168014));
                        sb.Append(StringLookup.GetMessage(1801346859 ^ 1801371791)).Append(value).Append(StringLookup.GetMessage(-(775433806) ^ -775468938));
                    }
                    else if ((flags & 65536) == 0 && (flags & 32768) != 0)
                    {
                        name = string.Concat(name, StringLookup.GetMessage(2076390308 ^ 2076421176), export_value(dictionary));
                        sb.Append(StringLookup.GetMessage(-107796436 ^ -107759966)).Append(WebUtility.HtmlEncode(name)).Append(StringLookup.GetMessage(~1498605911 ^ -1498576410));
                        sb.Append(StringLookup.GetMessage(~976880980 ^ -976919217)).Append(value).Append(StringLookup.GetMessage(-227892065 - -114470696 ^ -113391101));
                    }
                }
                else
                {
                    sb.Append(StringLookup.GetMessage(-(2041915372) ^ -2041952614)).Append(WebUtility.HtmlEncode(name)).Append(StringLookup.GetMessage(~591096689 ^ -591131712));
                }

                if (fieldType == CMapOperator.Tx)
                {
                    sb.Append(StringLookup.GetMessage(1365550993 ^ 1365510031)).Append(value).Append(StringLookup.GetMessage(1062356848 - -734201445 ^ 1796592657));
                    return;
                }
                if (fieldType == CMapOperator.Ch)
                {
                    // The flag value 131072 chooses between two fixed strings; the field value
                    // itself is not written for this type.
                    int flags = field.FieldFlags != null ? field.FieldFlags.AsNumber().ToInt32() : 0;
                    sb.Append((flags & 131072) != 0 ? StringLookup.GetMessage(627685273 ^ 627644183) : StringLookup.GetMessage(1188957657 ^ 1188998543));
                    return;
                }
                if (fieldType == CMapOperator.Sig)
                {
                    sb.Append(StringLookup.GetMessage(1946879252 >> 6 ^ 30444554)).Append(value).Append(StringLookup.GetMessage(649946265 ^ 649985373));
                    return;
                }
            }
        }

        /// <summary>
        /// Looks for a string in three places, in order. First is the field's own Opt array; then
        /// the parent's Opt entry at the field's position among the parent's Kids; then the first
        /// key of the normal appearance dictionary that differs from one fixed name. If none of
        /// these applies, an empty string is returned.
        /// </summary>
        static string export_value(DictionaryObject field)
        {
            var options = field.Get(CMapOperator.Opt);
            if (options != null && options.IsArray())
            {
                var items = options.AsArray();
                // An empty own Opt array returns at once, without consulting the parent or the
                // appearance.
                if (items.Count == 0)
                    return string.Empty;
                var first = items.GetAt(0);
                // A non-string first option also returns empty at once, whereas in the parent
                // branch below a non-string entry falls through to the appearance lookup.
                if (first != null && first.IsString())
                    return Evaluator.Evaluate(Reference.FromBytes(first.AsString().GetBytes())).GetText();
                return string.Empty;
            }

            var parent = field.Get(CMapOperator.Parent);
            if (parent != null && parent.IsDictionary())
            {
                DictionaryObject parentDictionary = parent.AsDictionary();
                options = parentDictionary.Get(CMapOperator.Opt);
                if (options != null && options.IsArray() && parentDictionary.Get(CMapOperator.Kids) != null && parentDictionary.Get(CMapOperator.Kids).IsArray())
                {
                    // The field's position in the parent's Kids picks the option: a field that is
                    // the third kid takes option index 2.
                    int index = parentDictionary.GetArray(CMapOperator.Kids).IndexOf(field);
                    var option = options.AsArray().GetAt(index);
                    if (option != null && option.IsString())
                        return Evaluator.Evaluate(Reference.FromBytes(option.AsString().GetBytes())).GetText();
                }
            }

            var appearance = field.Get(CMapOperator.AP) as DictionaryObject;
            if (appearance != null)
            {
                var normal = appearance.Get(CMapOperator.N) as DictionaryObject;
                if (normal != null)
                {
                    // Which key is returned when several qualify depends on the order GetKeys
                    // yields them.
                    var state = normal.GetKeys().FirstOrDefault(key => key.Name != StringLookup.GetMessage(-1345871030 - 697204467 ^ -2043069483));
                    if (state != null)
                        return state.Name;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes a wrapper whose class is a fixed prefix followed by the role, then the kids, then
        /// an optional expansion. One specific role is passed through with no wrapper at all.
        /// </summary>
        void write_general_element(StructureElement e)
        {
            string role = WebUtility.HtmlEncode(ElementUtils.GetStructTagMapped(e, roleMap) ?? StringLookup.GetMessage(-1338279430 ^ -1338252714));
            // For this role the kids are written straight into the surrounding markup, and no
            // expansion is written.
            if (role == StringLookup.GetMessage(-1498671062 ^ -1498676686))
            {
                write_kids(e.Kids);
                return;
            }

            open_tag(StringLookup.GetMessage(-392512513 + 1865958121 ^ 1473406232), new string[] { string.Concat(StringLookup.GetMessage(754070996 ^ 754101806), role) });
            Tag(StringLookup.GetMessage(459544281 - -136496777 ^ 596002450), new string[] { StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72718396), role, StringLookup.GetMessage(941272533 ^ 941240779) });
            if (e.ActualText != null)
            {
                open_tag(StringLookup.GetMessage(1062356848 - -734201445 ^ 1796593189), new string[] { StringLookup.GetMessage(~591096689 ^ -591132454), role, StringLookup.GetMessage(994512607 + 118193772 ^ 1112674595) });
                write_text(e.ActualText);
                close_tag(StringLookup.GetMessage(1365550993 ^ 1365523553));
            }
            else
            {
                open_tag(StringLookup.GetMessage(-688671256 ^ -688706024), new string[] { StringLookup.GetMessage(-688671256 ^ -688707140), role, StringLookup.GetMessage(1029908452 + 410105151 ^ 1439973707) });
                write_kids(e.Kids);
                close_tag(StringLookup.GetMessage(459544281 - -136496777 ^ 596002450));
            }
            close_tag(StringLookup.GetMessage(-607174456 ^ -607134920));

            // An expansion is written only when the element has one and no ActualText, and it goes
            // after the wrapper has been closed.
            if (e.GetExpansion() == null || e.ActualText != null)
                return;
            open_tag(StringLookup.GetMessage(-1612125728 ^ -1612156400), new string[] { StringLookup.GetMessage(136517628 ^ 136547136), role });
            Tag(StringLookup.GetMessage(-(836421526) ^ -836394086), new string[] { StringLookup.GetMessage(817103016 ^ 817142872) });
            open_tag(StringLookup.GetMessage(-27373853 ^ -27339501), new string[] { StringLookup.GetMessage(1082718080 ^ 1082682324), role, StringLookup.GetMessage(51270771 >> 2 ^ 12781940) });
            write_text(e.GetExpansion());
            close_tag(StringLookup.GetMessage(851795067 ^ 1622951109 ^ 1383695182));
            close_tag(StringLookup.GetMessage(-(388433311) ^ -388472431));
        }

        void write_empty_element(StructureElement e)
        {
            string role = WebUtility.HtmlEncode(ElementUtils.GetStructTagMapped(e, roleMap) ?? StringLookup.GetMessage(1400924153 ^ 1400962133));
            sb.Append(StringLookup.GetMessage(1626442651 ^ 1626417967)).Append(role).Append(StringLookup.GetMessage(~591096689 ^ -591121308)).Append(role).Append(StringLookup.GetMessage(817103016 ^ 817144232));
        }

        void write_element_marker(StructureElement e)
        {
            string role = WebUtility.HtmlEncode(ElementUtils.GetStructTagMapped(e, roleMap) ?? StringLookup.GetMessage(-(2028107112) ^ -2028138188));
            sb.Append(StringLookup.GetMessage(136517628 ^ 136558316)).Append(role).Append(StringLookup.GetMessage(-1674534258 ^ -1674574962));
        }

        /// <summary>
        /// Two image roles are rendered to image files; every other figure role writes its kids as
        /// content inside the same outer wrapper.
        /// </summary>
        void write_figure_element(StructureElement e)
        {
            string role = WebUtility.HtmlEncode(ElementUtils.GetStructTagMapped(e, roleMap) ?? StringLookup.GetMessage(-1006953202 ^ -1006926174));
            string display = ElementUtils.IsInlineElement(e) ? StringLookup.GetMessage(136517628 ^ 136547368) : StringLookup.GetMessage(285057297 ^ 285031127);
            open_tag(StringLookup.GetMessage(1263127 ^ 1301991), new string[] { StringLookup.GetMessage(-(2041915372) ^ -2041953298), role, StringLookup.GetMessage(1126090649 >> 1 ^ 563050634), display });
            Tag(StringLookup.GetMessage(1092819587 ^ 1092845939), new string[] { StringLookup.GetMessage(-1824035525 ^ -1824001751), role, StringLookup.GetMessage(994512607 + 118193772 ^ 1112674645) });

            if (role == StringLookup.GetMessage(-1464746784 << 6 ^ 745480570) || role == StringLookup.GetMessage(-616501782 ^ -2056144707 ^ 1580289217))
            {
                open_tag(StringLookup.GetMessage(754070996 ^ 754101796), new string[] { StringLookup.GetMessage(~1498605911 ^ -1498576132), role, StringLookup.GetMessage(-1638722002 ^ -1638692282) });
                // Four slots are reserved at the current position before the tag is closed, so the
                // image reference can be placed inside the tag after rendering finishes.
                int index = sb.AllocateIndex(4);
                close_tag(StringLookup.GetMessage(453850986 ^ 453880986));
                string image = render_element_image(e);
                if (image != null)
                {
                    // The slots are filled in order: a fixed start string, a separator, the image
                    // file name and a fixed end string. When rendering returns null, nothing is
                    // inserted.
                    sb.InsertAt(index++, StringLookup.GetMessage(941272533 ^ 941231251)).InsertAt(index++, StringLookup.GetMessage(~591096689 ^ -591120916)).InsertAt(index++, image).InsertAt(index, StringLookup.GetMessage(~-1876863996 ^ 1876822667));
                }
            }
            else
            {
                open_tag(StringLookup.GetMessage(1493845119 ^ 1493884815), new string[] { StringLookup.GetMessage(625945759 ^ 625979595), role, StringLookup.GetMessage(1387332868 << 2 ^ 1254393976) });
                write_kids(e.Kids);
                close_tag(StringLookup.GetMessage(379899479 ^ 379868583));
            }
            close_tag(StringLookup.GetMessage(-(1641709450) ^ -1641735290));

            if (e.GetExpansion() == null || e.ActualText != null)
                return;
            open_tag(StringLookup.GetMessage(-342819732 ^ -342857828), new string[] { StringLookup.GetMessage(1263127 ^ 1301163), role });
            Tag(StringLookup.GetMessage(-(694742384) ^ -694711968), new string[] { StringLookup.GetMessage(-392512513 + 1865958121 ^ 1473405464) });
            open_tag(StringLookup.GetMessage(-1184960332 ^ -1184994492), new string[] { StringLookup.GetMessage(70466063 + 981864739 ^ 1052366694), role, StringLookup.GetMessage(-27373853 ^ -27340149) });
            write_text(e.GetExpansion());
            close_tag(StringLookup.GetMessage(-(2028107112) ^ -2028138136));
            close_tag(StringLookup.GetMessage(1396435778 ^ 1396404402));
        }

        /// <summary>
        /// Renders the element's layout box from its page into an image file in basePath and
        /// returns the file name, or null when the element has no box, the box scales below one
        /// pixel, or no page index is found. It needs pdfDocument, so it works only during Export.
        /// </summary>
        string render_element_image(StructureElement e)
        {
            if (e.GetAnnotations()?.Layout?.GetBBox() != null)
            {
                var box = e.GetAnnotations().Layout.GetBBox();
                float width = (float)Math.Abs(box.GetRight() - box.GetLeft());
                float height = (float)Math.Abs(box.GetTop() - box.GetBottom());
                // The box is fitted inside 200 by 200 with its aspect ratio kept: a 400 by 100 box
                // gets scale 0.5 and a size of 200 by 50.
                float scale = 1f;
                if (width > 200f)
                {
                    scale *= 200f / width;
                    width = 200f;
                    height *= scale;
                }
                // This second step also catches boxes still too tall after the first: 400 by 800
                // becomes 200 by 400 at scale 0.5, then 100 by 200 at scale 0.25.
                if (height > 200f)
                {
                    scale *= 200f / height;
                    width *= 200f / height;
                    height = 200f;
                }
                // The sizes are truncated, so a box narrower or shorter than one pixel after
                // scaling gives zero and no image.
                int w = (int)width;
                int h = (int)height;
                if (w <= 0 || h <= 0)
                    return null;

                int pageIndex = ElementUtils.GetPageIndex(e);
                // A negative index from GetPageIndex means the element's page is unknown, so no
                // image is made.
                if (pageIndex >= 0)
                {
                    Page page = pdfDocument.Pages[pageIndex];
                    // For pages rotated by 90 or 270 degrees, width and height are swapped so the
                    // bitmap matches the page as it is drawn.
                    int bitmapWidth = page.Orientation == Orientation.Rotate90 || page.Orientation == Orientation.Rotate270 ? h : w;
                    int bitmapHeight = page.Orientation == Orientation.Rotate90 || page.Orientation == Orientation.Rotate270 ? w : h;
                    using (var bitmap = new SKBitmap(bitmapWidth, bitmapHeight, false))
                    {
                        // The crop box is used when present, otherwise the media box; its corner
                        // is offset against the layout box's left and bottom.
                        Rectangle bounds = page.CropBox ?? page.MediaBox;
                        float dx = (float)(bounds.Left - box.GetLeft());
                        float dy = (float)(bounds.Bottom - box.GetBottom());
                        SKMatrix matrix = page.GetTransform(1f, 0f, 0f, PageBoundary.CropBox);
                        // The translation is applied after the page transform at scale 1, and the
                        // scale is applied last, so the offsets are in unscaled page units.
                        matrix = matrix.PostConcat(SKMatrix.CreateTranslation(dx, dy));
                        SKMatrix transform = matrix.PostConcat(SKMatrix.CreateScale(scale, scale));
                        page.Draw(bitmap, transform, null, null);

                        // The random name keeps images from clashing, and only the name is
                        // returned, so the markup refers to the image relative to the folder it
                        // shares with the markup file.
                        string id = Path.ChangeExtension(Path.GetRandomFileName(), StringLookup.GetMessage(-392512513 + 1865958121 ^ 1473404818));
                        using (var stream = File.Create(Path.Combine(basePath, id)))
                        using (var image = SKImage.FromBitmap(bitmap))
                        using (var data = image.Encode())
                        {
                            data.SaveTo(stream);
                            return id;
                        }
                    }
                }
            }
            return null;
        }
    }
}
