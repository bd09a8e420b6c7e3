/*
 * Builds a form that shows a document's logical structure as a tree of structure elements,
 * alongside a list of role mappings and one row per page. The constructor stores the document and
 * layout and prepares a back buffer sized to the icons tab. It then fills the structure and role
 * trees through LoadDocument before appending page rows through AddPageNodes. Both of those
 * methods hold syncLock while they build rows, then call StartLoadingIfIdle outside the lock.
 * Structure items are sorted by kind into span, block and inline branches, and inline annotations
 * get a state icon chosen from their annotation or form-field type.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWaitForm;
using WELRENIX.Properties;
using App.Fields;
using AnnotationKinds;
using AnnotationModels;
using ContentNodes;
using ContentStreams;
using Decoding;
using DecodeException = DecodeErrors.DecodeException;
using AnnotationDictionaries;
using Documents;
using ElementTypes;
using Evaluation;
using FormFields;
using KeyModels;
using FormModels;
using PageElements;
using ReferenceModels;
using RefModels;
using ResourceKeys;
using StructureTree;
using StructureTrees;
using WidgetModels;

namespace App.Documents.Views
{
    internal partial class StructuralViewForm : XtraForm
    {
        /// <summary>
        /// Maps each of 49 strings fetched from StringLookup during type initialization to its own
        /// index from 0 to 48; if two fetched strings were equal, the collection initializer's Add
        /// would throw and the type would fail to initialize.
        /// </summary>
        private static readonly Dictionary<string, int> TokenIndexes = new Dictionary<string, int>
        {
            { StringLookup.GetMessage(-1634620076 ^ -1634618280), 0 },
            { StringLookup.GetMessage(1111207527 >> 3 ^ 138898646), 1 },
            { StringLookup.GetMessage(1344253222 << 5 ^ 66436580), 2 },
            { StringLookup.GetMessage(unchecked(1699737467 + 1308414773) ^ -1286808696), 3 },
            { StringLookup.GetMessage(-1189049083 ^ -1189045345), 4 },
            { StringLookup.GetMessage(589174110 ^ 589171726), 5 },
            { StringLookup.GetMessage(unchecked(-(836421526)) ^ -836427466), 6 },
            { StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950714745), 7 },
            { StringLookup.GetMessage(unchecked(1699737467 + 1308414773) ^ -1286808630), 8 },
            { StringLookup.GetMessage(unchecked(-(1641709450)) ^ -1641702916), 9 },
            { StringLookup.GetMessage(2076390308 ^ 2076387890), 10 },
            { StringLookup.GetMessage(1622820122 ^ 1622821426), 11 },
            { StringLookup.GetMessage(848741205 ^ 848747261), 12 },
            { StringLookup.GetMessage(-342819732 ^ -342825508), 13 },
            { StringLookup.GetMessage(unchecked(-(388433311)) ^ -388439079), 14 },
            { StringLookup.GetMessage(-748508215 >> 1 ^ -374256604), 15 },
            { StringLookup.GetMessage(-637775386 ^ -637777874), 16 },
            { StringLookup.GetMessage(-520181530 ^ -520179402), 17 },
            { StringLookup.GetMessage(unchecked(-(836421526)) ^ -836427342), 18 },
            { StringLookup.GetMessage(1333553874 ^ 1333556020), 19 },
            { StringLookup.GetMessage(550638584 ^ 550636052), 20 },
            { StringLookup.GetMessage(-774017078 ^ -774015428), 21 },
            { StringLookup.GetMessage(136517628 ^ 136515064), 22 },
            { StringLookup.GetMessage(-201044978 ^ -201042430), 23 },
            { StringLookup.GetMessage(1082718080 ^ 1082715544), 24 },
            { StringLookup.GetMessage(1801346859 ^ 1801340165), 25 },
            { StringLookup.GetMessage(-1082873758 ^ -1082871208), 26 },
            { StringLookup.GetMessage(-1824035525 ^ -1824032901), 27 },
            { StringLookup.GetMessage(1493845119 ^ 1493851699), 28 },
            { StringLookup.GetMessage(1208552008 >> 6 ^ 18890359), 29 },
            { StringLookup.GetMessage(-176909953 << 5 ^ -1366149748), 30 },
            { StringLookup.GetMessage(-688671256 ^ -688672868), 31 },
            { StringLookup.GetMessage(1410085979 ^ 1410084561), 32 },
            { StringLookup.GetMessage(1299142349 ^ 1299139679), 33 },
            { StringLookup.GetMessage(unchecked(-(1169597824)) ^ -1169604582), 34 },
            { StringLookup.GetMessage(-1634620076 ^ -1634617358), 35 },
            { StringLookup.GetMessage(unchecked(-1781942620 + -2092978412) ^ 420052746), 36 },
            { StringLookup.GetMessage(-939491779 >> 1 ^ -469752416), 37 },
            { StringLookup.GetMessage(-834504734 ^ -834507474), 38 },
            { StringLookup.GetMessage(1263127 ^ 1268941), 39 },
            { StringLookup.GetMessage(1092819587 ^ 1092812897), 40 },
            { StringLookup.GetMessage(unchecked(214922526 - -1828420039) ^ 2043343893), 41 },
            { StringLookup.GetMessage(unchecked(459544281 - -136496777) ^ 596035482), 42 },
            { StringLookup.GetMessage(~-1389922345 ^ 1389925166), 43 },
            { StringLookup.GetMessage(1431090206 ^ 1431088910), 44 },
            { StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72687414), 45 },
            { StringLookup.GetMessage(754070996 ^ 754069232), 46 },
            { StringLookup.GetMessage(110110309 ^ -1002625248 ^ -1028842893), 47 },
            { StringLookup.GetMessage(1493845119 ^ 1493851969), 48 }
        };

        private readonly IDocument document;
        /// <summary>
        /// Set by LoadDocument only when the document has a structure tree root, so it stays null
        /// for documents without one.
        /// </summary>
        private Dictionary<string, string> roleHierarchy;
        private readonly PageLayout pageLayout;
        /// <summary>
        /// Serializes tree building in LoadDocument and AddPageNodes.
        /// </summary>
        private readonly object syncLock = new object();
        private TreeListNode selectedNode;
        private IContainer components;
        private SplitContainerControl mainSplitContainer;
        private ImageCollection imageList;
        private TreeList structureTree;
        private TreeListColumn structureNameColumn;
        private TreeList pageTree;
        private TreeListColumn pageNameColumn;
        private TreeListColumn pageValueColumn;
        private XtraTabControl mainTabs;
        private XtraTabPage structureTab;
        private XtraTabPage iconsTab;
        private BackgroundWorker loadWorker;
        private ProgressPanel progressPanel;
        private XtraTabPage pagesTab;
        private TreeList rolesTree;
        private TreeListColumn roleKeyColumn;
        private TreeListColumn roleValueColumn;
        private XtraTabControl secondaryTabs;
        private XtraTabPage rolesTab;
        private XtraTabPage linksTab;
        private TreeList pageListTree;
        private TreeListColumn pageListNameColumn;
        private SvgImageCollection svgImages;
        private SvgImageCollection svgImagesLarge;

        public StructuralViewForm(IDocument inDoc, PageLayout inLayout)
        {
            InitializeComponent();

            pageLayout = inLayout;
            document = inDoc;

            // The graphics object is needed only so the back buffer matches the tab's drawing
            // surface, and the finally block releases it even if creating the bitmap or redrawing
            // throws.
            var gdiPic = iconsTab.CreateGraphics();
            try
            {
                // The size is fixed from the icons tab's dimensions at construction time.
                backBuffer = new Bitmap(iconsTab.Width, iconsTab.Height, gdiPic);
                RedrawCanvas();
            }
            finally
            {
                if (gdiPic != null)
                    gdiPic.Dispose();
            }

            // Structure and role rows are built before the page rows; each call ends by calling
            // StartLoadingIfIdle.
            LoadDocument(inDoc);
            AddPageNodes(inDoc);
        }

        private void AddPageNodes(IDocument inDoc)
        {
            lock (syncLock)
            {
                // Labels are 1-based while Pages is 0-based, so a three-page document gets labels
                // 1, 2 and 3 tagged with Pages[0], Pages[1] and Pages[2].
                int i = 1;
                int cnt = inDoc.Pages.Count;
                for (; i <= cnt; ++i)
                {
                    // The label comes from a resource string with a looked-up placeholder replaced
                    // by the page number, formatted for the current culture.
                    object[] values = new object[] { Resources.StructuralView_backgroundWorker1_DoWork_Page_.Replace(StringLookup.GetMessage(1263127 ^ 1269073), i.ToString(CultureInfo.CurrentCulture)) };
                    // Parent id -1 appends the row at the root level.
                    TreeListNode root = pageListTree.AppendNode(values, -1);
                    root.StateImageIndex = 0;
                    root.Tag = inDoc.Pages[i - 1];
                    // Marks the row as expandable so the tree shows an expand button, although no
                    // child rows are added here.
                    root.HasChildren = true;
                }
            }
            StartLoadingIfIdle();
        }

        private void LoadDocument(IDocument inDoc)
        {
            lock (syncLock)
            {
                // A document without a structure tree root gets no role rows and no structure
                // rows, and roleHierarchy keeps its previous value.
                IStructureTree root = inDoc.GetNativeHandle().GetStructTreeRoot();

                if (root != null)
                {
                    // A missing role map becomes an empty dictionary, so FillRoleList adds no rows
                    // instead of failing.
                    if (root.RoleMap != null)
                        roleHierarchy = root.RoleMap.AsDictionary();
                    else
                        roleHierarchy = new Dictionary<string, string>();
                    // Roles are listed first, then the root's kids are added at the top level,
                    // which is why the parent node is null.
                    FillRoleList();
                    AddStructureNodes(root.Kids, null);
                }

                // Only a node that already has focus after loading gets its properties shown.
                if (structureTree.FocusedNode != null)
                    ShowNodeProperties(structureTree.FocusedNode);
            }
            StartLoadingIfIdle();
        }

        private void FillRoleList()
        {
            // Each role pair becomes one root row with the key and value in separate columns, and
            // -1 for every image index means no image; the update brackets hold off repainting
            // until all rows are in.
            rolesTree.BeginUpdate();
            foreach (KeyValuePair<string, string> kvp in roleHierarchy)
            {
                object[] valueToAdd = new object[] { kvp.Key, kvp.Value };
                rolesTree.AppendNode(valueToAdd, -1, -1, -1, -1);
            }
            rolesTree.EndUpdate();
        }

        /// <summary>
        /// A null inNode appends rows at the root level; otherwise they become children of inNode.
        /// </summary>
        private void AddStructureNodes(IStructElementList inParent, TreeListNode inNode)
        {
            // Both update modes stay open for the whole walk and are closed after the catch, so
            // they are also closed when a DecodeException stops the walk.
            structureTree.BeginUpdate();
            structureTree.BeginUnboundLoad();
            try
            {
                // Items are tested in the order span, block, inline, and an item matching none of
                // them adds no row.
                foreach (var item in inParent)
                {
                    if (item.IsSpan())
                        AddStructureElementNode((StructureElement)item, inNode);
                    else if (item.IsBlock())
                    {
                        // A block's content is found by ID in its owner stream's content when it
                        // has an owner, and otherwise in the transform of the page at the item's
                        // page index.
                        var x = (ContentItemReference)item;
                        IContentNode content = null;
                        if (x.GetStreamOwner() != null)
                        {
                            var stream = x.GetStreamOwner() as ContentStream2;
                            // An owner that is not a ContentStream2 leaves content null, so that
                            // item adds no row.
                            if (stream != null)
                                content = stream.GetContent().FindById(x.ID);
                        }
                        else
                        {
                            content = document.Pages[x.Page.Index].GetTransform().FindById(x.ID);
                        }

                        // References whose ID cannot be found are skipped silently.
                        if (content != null)
                            AddContentNode(content, inNode);
                    }
                    else if (item.IsInline())
                    {
                        var x = (AnnotationHolder)item;
                        AddItemNode(x, inNode);
                    }
                }
            }
            catch (DecodeException)
            {
                // A decode failure stops the rest of this list, keeps the rows already added, and
                // appends one error row at the same level with state icon 63.
                string text = StringLookup.GetMessage(~591096689 ^ -591097918);
                var nodeToAdd = new object[] { text };
                TreeListNode node;
                if (inNode == null)
                    node = structureTree.AppendNode(nodeToAdd, -1, -1, -1, 63);
                else
                {
                    // Child rows are given the same image settings that the root-level AppendNode
                    // call passes: no image and no selected image, with only a state icon.
                    node = inNode.Nodes.Add(nodeToAdd);
                    node.ImageIndex = -1;
                    node.SelectImageIndex = -1;
                    node.StateImageIndex = 63;
                }
                // The null Tag separates the error row from rows that are backed by a document
                // item.
                node.Tag = null;
            }
            structureTree.EndUnboundLoad();
            structureTree.EndUpdate();
        }

        private void AddItemNode(AnnotationHolder inItem, TreeListNode inNode)
        {
            object annotation = inItem.GetAnnotation();
            // These are the defaults: no icon and a looked-up label, kept for annotations that are
            // not an AnnotationDictionary.
            int iconIndex = -1;
            string resolvedTag = StringLookup.GetMessage(1431090206 ^ 1431089012);

            if (annotation != null)
            {
                var annot = annotation as AnnotationDictionary;
                if (annot != null)
                {
                    if (annot.Type == AnnotationType.Widget)
                    {
                        // A widget can be the field itself or a child of it. When it is not a
                        // FormFieldElement, its parent carries the type, flags and name; without a
                        // parent it has neither, and gets no icon.
                        var fieldNode = ((WidgetElement)annot).GetField();
                        IFormField field;
                        if (!(fieldNode is FormFieldElement))
                            field = fieldNode.Parent;
                        else
                            field = (IFormField)fieldNode;

                        // A null field gives a null type, so none of the branches below match and
                        // the icon stays -1.
                        CMapOperator type = field?.FieldType.GetName().Symbol;
                        if (type == CMapOperator.Btn)
                        {
                            // Missing flags count as 0, so such a button takes the 57 branch.
                            int flags = field.FieldFlags != null ? field.FieldFlags.GetNumber().ToInt32() : 0;
                            // The 0x10000 bit is checked first: flags 0x18000 (98304) give 56,
                            // flags 0x8000 (32768) alone give 60, and flags with neither bit give
                            // 57.
                            if ((flags & 0x10000) != 0)
                            {
                                iconIndex = 56;
                            }
                            else if ((flags & 0x10000) == 0 && (flags & 0x8000) == 0)
                            {
                                iconIndex = 57;
                            }
                            else if ((flags & 0x10000) == 0 && (flags & 0x8000) != 0)
                            {
                                iconIndex = 60;
                            }
                        }
                        else if (type == CMapOperator.Tx)
                        {
                            iconIndex = 62;
                        }
                        else if (type == CMapOperator.Ch)
                        {
                            // Flags with 0x20000 (131072) set give icon 58, and anything else,
                            // including missing flags, gives 59.
                            bool isCombo = ((field.FieldFlags != null ? field.FieldFlags.GetNumber().ToInt32() : 0) & 0x20000) != 0;
                            iconIndex = isCombo ? 58 : 59;
                        }
                        else if (type == CMapOperator.Sig)
                        {
                            iconIndex = 61;
                        }

                        // The label is the field's alternate name evaluated to text; when the
                        // field or its alternate name is null, an empty reference is evaluated
                        // instead.
                        resolvedTag = Evaluator.Parse(field?.AlternateName ?? Reference.FromBytes(new byte[0])).ToText();
                    }
                    else if (annot.Type == AnnotationType.Link)
                    {
                        resolvedTag = StringLookup.GetMessage(-1562532477 ^ -1562526195);
                        iconIndex = 55;
                    }
                    else
                    {
                        // Annotations that are neither widgets nor links share icon 54 and one
                        // fixed label.
                        iconIndex = 54;
                        resolvedTag = StringLookup.GetMessage(unchecked(1399948831 - 1091270228) ^ 308679803);
                    }
                }
            }
            else
            {
                // A null annotation gets its own label and no icon.
                resolvedTag = StringLookup.GetMessage(unchecked(1046326924 + 520870580) ^ 1567199786);
                iconIndex = -1;
            }

            // The row is placed the same way as the decode-error row, at the root or under inNode,
            // with only a state icon.
            var nodeToAdd = new object[] { resolvedTag };
            TreeListNode node;
            if (inNode == null)
            {
                node = structureTree.AppendNode(nodeToAdd, -1, -1, -1, iconIndex);
            }
            else
            {
                node = inNode.Nodes.Add(nodeToAdd);
                node.ImageIndex = -1;
                node.SelectImageIndex = -1;
                node.StateImageIndex = iconIndex;
            }
            // The Tag keeps the annotation holder, so later code can reach the item behind the
            // row.
            node.Tag = inItem;
        }
    }
}
