/*
 * Builds a read-only statistics dialog for one document, filled in its constructor, with three
 * root rows: structure elements, form fields and annotations. Each section is counted into its own
 * dictionary and running total first, then written as a root row with the total and one sorted
 * child row per key. Structure elements are counted by walking the structure tree recursively,
 * with type names resolved through the role map. Form fields are counted by walking the field
 * hierarchy and classifying on field type and flag bits, and annotations by subtype name across
 * all pages. All nodes are appended between BeginUpdate and EndUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DocumentStatistics;
using PageElements;
using Documents;
using DecodeErrors;
using FormFields;
using AnnotationCollection = AnnotationLists.AnnotationList;
using FormFieldCollection = FormFieldCollections.FieldCollection;
using PageCollection = System.Collections.Generic.IList<KeyTypes.KeyValue>;
using Properties = WELRENIX.Properties;

namespace DocumentStatistics
{
    internal class StatisticsForm : XtraForm
    {
        /// <summary>
        /// Keyed by the type name returned from FollowAliasChain, so elements whose names resolve
        /// to the same type share one entry; structureElementTotal is raised at the same point as
        /// each entry, so it always equals the sum of the values.
        /// </summary>
        private readonly Dictionary<String, Int32> structureElementCounts;
        private Int32 structureElementTotal;

        /// <summary>
        /// Keyed by the raw annotation subtype name; annotationTotal is raised once per annotation,
        /// matching the sum of the values.
        /// </summary>
        private readonly Dictionary<String, Int32> annotationCounts;
        private Int32 annotationTotal;

        /// <summary>
        /// Keyed by localized resource strings, so the child row labels are the resource texts
        /// themselves; formFieldTotal is raised only when a field lands in one of these entries.
        /// </summary>
        private readonly Dictionary<String, Int32> formFieldCounts;
        private Int32 formFieldTotal;

        /// <summary>
        /// Set only when the document has a structure tree, before CountStructureElements runs, so
        /// the recursive walk can pass it to FollowAliasChain.
        /// </summary>
        private RoleMapping.RoleEntry roleMap;

        private System.ComponentModel.IContainer components = null;
        private TreeList treeList;
        private TreeListColumn nameColumn;
        private TreeListColumn countColumn;

        /// <summary>
        /// InitializeComponent must run first because it creates treeList, and the dictionaries
        /// must exist before InitStatistics fills them.
        /// </summary>
        public StatisticsForm(IDocument document)
        {
            InitializeComponent();

            structureElementCounts = new Dictionary<String, Int32>();
            annotationCounts = new Dictionary<String, Int32>();
            formFieldCounts = new Dictionary<String, Int32>();

            InitStatistics(document);
        }

        private void InitStatistics(IDocument document)
        {
            treeList.BeginUpdate();

            // The call order fixes the order of the three root rows in the tree.
            InitStructureElements(document);
            InitFormFields(document);
            InitAnnotations(document);

            treeList.EndUpdate();
        }

        private void InitFormFields(IDocument document)
        {
            TreeListNode topNode;
            // Without an AcroForm nothing is counted, but the root row is still added, showing a
            // total of 0 and no children.
            if (document.GetNativeHandle().AcroForm != null)
            {
                var fields = document.GetNativeHandle().AcroForm.Fields;
                CountFormFields(fields);
            }

            // A parent id of -1 makes this a root-level node; its children are attached by passing
            // topNode.Id.
            topNode = treeList.AppendNode(
                new object[]
                {
                    Properties.Resources.Statistics_InitFormfields_Form_Fields,
                    formFieldTotal
                }, -1);

            // Children are appended sorted by key with the default string comparer; since column
            // sorting is turned off in InitializeComponent, they stay in this order.
            foreach (var k in formFieldCounts.OrderBy(p => p.Key))
            {
                treeList.AppendNode(
                    new object[]
                    {
                        k.Key,
                        k.Value
                    }, topNode.Id);
            }

            topNode.Expanded = true;
        }

        /// <summary>
        /// Walks one level of the field collection and recurses into Kids for fields whose HasValue
        /// returns false, so nested fields at any depth are classified. Fields whose type is none
        /// of the four handled ones are neither stored nor added to the total.
        /// </summary>
        private void CountFormFields(FormFieldCollection fields)
        {
            for (Int32 i = 0; i < fields.Count; i++)
            {
                FormField field = fields.Get(i);
                if (field.HasValue())
                {
                    FormFieldType? fieldType = field.GetFieldType();
                    if (fieldType == FormFieldType.Btn)
                    {
                        // A missing Ff entry is read as 0, which later falls into the check box
                        // branch.
                        var f = field.GetElement().Ff != null
                            ? field.GetElement().Ff.AsInteger().ToInt32()
                            : 0;

                        // Bit 0x10000 selects the button entry. For example Ff = 0x18000 has this
                        // bit set, so it counts as a button even though 0x8000 is also set.
                        if ((f & 0x00010000) != 0)
                        {
                            if (formFieldCounts.ContainsKey(Properties.Resources.Statistics_CountFormFields_Button))
                            {
                                formFieldCounts[Properties.Resources.Statistics_CountFormFields_Button]++;
                            }
                            else
                            {
                                formFieldCounts.Add(Properties.Resources.Statistics_CountFormFields_Button, 1);
                            }
                            formFieldTotal++;
                        }
                        else
                        {
                            // Reached only with 0x10000 clear, so the choice rests on 0x8000
                            // alone: Ff = 0 gives a check box, Ff = 0x8000 gives a radio button.
                            if ((f & 0x00010000) == 0 && (f & 0x00008000) == 0)
                            {
                                if (formFieldCounts.ContainsKey(Properties.Resources.Statistics_CountFormFields_Check_Box))
                                {
                                    formFieldCounts[Properties.Resources.Statistics_CountFormFields_Check_Box]++;
                                }
                                else
                                {
                                    formFieldCounts.Add(Properties.Resources.Statistics_CountFormFields_Check_Box, 1);
                                }
                                formFieldTotal++;
                            }
                            else if ((f & 0x00010000) == 0 && (f & 0x00008000) != 0)
                            {
                                if (formFieldCounts.ContainsKey(Properties.Resources.Statistics_CountFormFields_Radio_Button))
                                {
                                    formFieldCounts[Properties.Resources.Statistics_CountFormFields_Radio_Button]++;
                                }
                                else
                                {
                                    formFieldCounts.Add(Properties.Resources.Statistics_CountFormFields_Radio_Button, 1);
                                }
                                formFieldTotal++;
                            }
                        }
                    }
                    else if (fieldType == FormFieldType.Tx)
                    {
                        if (formFieldCounts.ContainsKey(Properties.Resources.Statistics_CountFormFields_Text_Field))
                        {
                            formFieldCounts[Properties.Resources.Statistics_CountFormFields_Text_Field]++;
                        }
                        else
                        {
                            formFieldCounts.Add(Properties.Resources.Statistics_CountFormFields_Text_Field, 1);
                        }
                        formFieldTotal++;
                    }
                    else if (fieldType == FormFieldType.Ch)
                    {
                        var f = field.GetElement().Ff != null
                            ? field.GetElement().Ff.AsInteger().ToInt32()
                            : 0;


                        // Bit 0x20000 set counts the field as a combo box; any other value,
                        // including a missing Ff read as 0, counts it as a list box.
                        if ((f & 0x20000) != 0)
                        {
                            if (formFieldCounts.ContainsKey(Properties.Resources.Statistics_CountFormFields_Combo_Box))
                            {
                                formFieldCounts[Properties.Resources.Statistics_CountFormFields_Combo_Box]++;
                            }
                            else
                            {
                                formFieldCounts.Add(Properties.Resources.Statistics_CountFormFields_Combo_Box, 1);
                            }
                            formFieldTotal++;
                        }
                        else
                        {
                            if (formFieldCounts.ContainsKey(Properties.Resources.Statistics_CountFormFields_List_Box))
                            {
                                formFieldCounts[Properties.Resources.Statistics_CountFormFields_List_Box]++;
                            }
                            else
                            {
                                formFieldCounts.Add(Properties.Resources.Statistics_CountFormFields_List_Box, 1);
                            }
                            formFieldTotal++;
                        }
                    }
                    else if (fieldType == FormFieldType.Sig)
                    {
                        if (formFieldCounts.ContainsKey(Properties.Resources.Statistics_CountFormFields_Signature_Field))
                        {
                            formFieldCounts[Properties.Resources.Statistics_CountFormFields_Signature_Field]++;
                        }
                        else
                        {
                            formFieldCounts.Add(Properties.Resources.Statistics_CountFormFields_Signature_Field, 1);
                        }
                        formFieldTotal++;
                    }
                }
                else
                {
                    // The children are classified with the same rules and add to the same
                    // dictionary and total.
                    CountFormFields(field.Kids);
                }
            }
        }

        private void InitAnnotations(IDocument document)
        {
            PageCollection pages = document.GetNativeHandle().Pages;
            for (Int32 i = 0; i < pages.Count; i++)
            {
                AnnotationCollection annots = pages[i].GetAnnotations();
                // Pages whose annotation list is null are skipped, and so are pages with an empty
                // list.
                if (annots != null)
                {
                    for (Int32 j = 0; j < annots.Count; j++)
                    {
                        // The subtype name is used as stored in the document, so the child rows
                        // show these names without localization.
                        var subtype = annots[j].Subtype.AsName().Symbol.Name;
                        if (annotationCounts.ContainsKey(subtype))
                        {
                            annotationCounts[subtype]++;
                        }
                        else
                        {
                            annotationCounts.Add(subtype, 1);
                        }
                        annotationTotal++;
                    }
                }
            }

            TreeListNode topNode = treeList.AppendNode(
                new object[]
                {
                    Properties.Resources.Statistics_InitAnnotations_Annotations,
                    annotationTotal
                }, -1);

            foreach (var k in annotationCounts.OrderBy(p => p.Key))
            {
                treeList.AppendNode(
                    new object[]
                    {
                        k.Key,
                        k.Value
                    }, topNode.Id);
            }

            topNode.Expanded = true;
        }

        private void InitStructureElements(IDocument document)
        {
            TreeListNode topNode;
            // Without a structure tree roleMap keeps its previous value, the count stays 0, and
            // the root row is still shown.
            if (document.GetNativeHandle().GetStructureTree() != null)
            {
                var tree = document.GetNativeHandle().GetStructureTree();
                roleMap = tree.RoleMap;
                CountStructureElements(tree.Kids);
            }

            topNode = treeList.AppendNode(
                new object[]
                {
                    Properties.Resources.Statistics_InitStructureElements_Structure_Elements,
                    structureElementTotal
                }, -1);

            foreach (var k in structureElementCounts.OrderBy(p => p.Key))
            {
                treeList.AppendNode(
                    new object[]
                    {
                        k.Key,
                        k.Value
                    }, topNode.Id);
            }

            topNode.Expanded = true;
        }

        /// <summary>
        /// Counts only elements for which IsSpan returns true and descends into their Kids; other
        /// elements and everything beneath them are skipped. The try covers one level: a
        /// DecodeException ends the loop at that level while keeping what was already counted, and
        /// one thrown in a nested call stops only that nested level, so the caller's loop goes on.
        /// </summary>
        private void CountStructureElements(IEnumerable<IPageElement> elements)
        {
            try
            {
                foreach (IPageElement obj in elements)
                {
                    if (obj.IsSpan())
                    {
                        ElementTypes.StructureElement elem = (ElementTypes.StructureElement) obj;
                        // The element's name is resolved through roleMap, so the count is keyed by
                        // the resolved name rather than by the name written on the element.
                        string type = LayoutTreeNavigation.LayoutTreeHelpers.FollowAliasChain(elem, roleMap);
                        if (structureElementCounts.ContainsKey(type))
                        {
                            structureElementCounts[type]++;
                        }
                        else
                        {
                            structureElementCounts.Add(type, 1);
                        }
                        structureElementTotal++;
                        // Recursion happens after the parent is counted, so a parent and all its
                        // matching descendants each add one to the total.
                        CountStructureElements(elem.Kids);
                    }
                }
            }
            catch (DecodeException)
            {
            }
        }

        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <param name="msg">A Message, passed by reference, that represents the Win32 message to process.</param>
        /// <param name="keyData">One of the Keys values that represents the key to process.</param>
        /// <returns>true if the character was processed by the control; otherwise, false.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, but the key is still passed to the base class, and its
            // return value decides whether the key counts as handled.
            if (keyData == Keys.Escape) Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><see langowrd="true"/> if managed resources should be disposed; otherwise, <see langowrd="false"/>.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not during finalization.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup of the tree and its two columns, with resource names and texts
        /// taken from ResourceKeys.StringLookup. Editing, moving, sorting, filtering and the column
        /// menu are turned off, so the tree stays read-only and keeps the appended order. The count
        /// column is an unbound integer column, right-aligned and shown with a numeric format. The
        /// treeList BeginInit/EndInit and SuspendLayout/ResumeLayout pairs enclose all the property
        /// changes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticsForm));
            this.treeList = new TreeList();
            this.nameColumn = new TreeListColumn();
            this.countColumn = new TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            this.treeList.Columns.AddRange(new TreeListColumn[] {
            this.nameColumn,
            this.countColumn});
            resources.ApplyResources(this.treeList, ResourceKeys.StringLookup.GetMessage(6284));
            this.treeList.Name = ResourceKeys.StringLookup.GetMessage(6284);
            this.treeList.OptionsCustomization.AllowColumnMoving = false;
            this.treeList.OptionsCustomization.AllowFilter = false;
            this.treeList.OptionsCustomization.AllowQuickHideColumns = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, ResourceKeys.StringLookup.GetMessage(5852));
            this.nameColumn.FieldName = ResourceKeys.StringLookup.GetMessage(6306);
            this.nameColumn.Name = ResourceKeys.StringLookup.GetMessage(5852);
            this.nameColumn.OptionsColumn.AllowEdit = false;
            this.nameColumn.OptionsColumn.AllowMove = false;
            this.nameColumn.OptionsColumn.AllowSort = false;
            this.nameColumn.OptionsColumn.ReadOnly = true;
            // 
            // countColumn
            // 
            this.countColumn.AppearanceCell.Options.UseTextOptions = true;
            this.countColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            resources.ApplyResources(this.countColumn, ResourceKeys.StringLookup.GetMessage(6324));
            this.countColumn.FieldName = ResourceKeys.StringLookup.GetMessage(6358);
            this.countColumn.Format.FormatString = ResourceKeys.StringLookup.GetMessage(6372);
            this.countColumn.Format.FormatType = FormatType.Numeric;
            this.countColumn.Name = ResourceKeys.StringLookup.GetMessage(6324);
            this.countColumn.OptionsColumn.AllowEdit = false;
            this.countColumn.OptionsColumn.AllowMove = false;
            this.countColumn.OptionsColumn.AllowSort = false;
            this.countColumn.OptionsColumn.ReadOnly = true;
            this.countColumn.OptionsFilter.AllowFilter = false;
            this.countColumn.UnboundType = UnboundColumnType.Integer;
            // 
            // StatisticsForm
            // 
            resources.ApplyResources(this, ResourceKeys.StringLookup.GetMessage(180));
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.treeList);
            this.IconOptions.ShowIcon = false;
            this.MinimizeBox = false;
            this.Name = ResourceKeys.StringLookup.GetMessage(6380);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
