using AnnotationDictionaries;
using AnnotationModels;
using ArrayTypes;
using ObjectTypes;
using PageObject = KeyTypes.KeyValue;
using Checks;
using System.Collections.Generic;
using DictionaryTypes;
using ElementTypes;
using ParentTreeModel;
using RefModels;
using ResourceKeys;
using StructureTrees;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace
class StructParentTreeCheck : PdfCheckBase
{
    // There can be more than one struct element referring to one page
    /// <summary>
    /// Hash Set that contains pages already referenced by an Object Reference
    /// </summary>
    private readonly HashSet<PageObject> _referencedPages;
    /// <summary>
    /// Hash Set that contains duplicate MCIDs
    /// </summary>
    private readonly HashSet<int> _duplicateMCIDs;

    // Reference to our parent tree
    private ComponentBase _parentTree;


    /// <summary>
    /// Both sets live as long as the check instance, so duplicate suppression covers every element
    /// visited by this instance.
    /// </summary>
    public StructParentTreeCheck()
    {
        _referencedPages = new HashSet<PageObject>();
        _duplicateMCIDs = new HashSet<int>();
    }


    public override void OnStructureStart(IStructureTree root)
    {

        // Set the current parent tree.
        _parentTree = root.ParentTree;

        // Parent tree must exist.
        if (_parentTree == null)
        {
            _LogFail(Properties.Resources.CheckFailStructuralParentTreeMissing);
        }
    }

    /// <summary>
    /// Kids that are neither object references nor annotation holders are ignored.
    /// </summary>
    public override void OnStructureElementStart(StructureElement ti)
    {
        base.OnStructureElementStart(ti);

        // Find all obj refs
        foreach(var k in ti.Kids)
        {
            // For pdf object refs we have to check StructParents dictionary
            if (k is ContentItemReference ld)
            {
                ProcessLogicalObjectReference(ti, ld);
                continue;
            }

            // For content refs check StructParent entry with key MCID
            if (k is AnnotationHolder lc)
            {
                ProcessLogicalContentReference(ti, lc);
                continue;
            }
        }
    }

    /// <summary>
    /// Process Pdf Object Reference
    /// </summary>
    /// <param name="ti"></param>
    /// <param name="l"></param>
    private void ProcessLogicalObjectReference(StructureElement ti, ContentItemReference l)
    {
        // Check StructParents element exists.
        int idx;
        // StructParents is only an int here after the cast; the cast is reached only when the
        // value is present.
        if (l.Page.StructParents != null)
        {
            idx = (int)l.Page.StructParents;
        }
        else
        {
            // A page lacking StructParents is reported once, however many elements point to it;
            // later references to the same page return quietly.
            if (!_referencedPages.Add(l.Page)) return;
            // Constraint:
            _LogFail(ti, Properties.Resources.CheckFailStructuralParentTreePageHasNoStructPatents);
            return;
        }

        // A missing parent tree was already reported at structure start, so lookups are skipped
        // rather than failing per element.
        if (_parentTree == null)
        {
            return;
        }

        // Check if tag exists.
        var pte = _parentTree.Lookup(idx);

        // Check only for array of arrays.
        if (pte == null || pte is NullValue)
        {
            // Null and explicit null entries are both treated as missing. Only an array entry is
            // checked further, and any other kind counts as invalid.
            _LogFailMethod(ti, idx);
        }
        else if (pte is WidthArray pOa)
        {
            _CheckTag(ti, l, pOa);
        }
        else
        {
            // Tag not found or invalid
            _LogFail(ti, Properties.Resources.CheckFailStructuralParentTreeInvalidEntry);
        }
    }

    /// <summary>
    /// If element doesn't exist in parent tree -> Log fail.
    /// </summary>
    /// <param name="ti"></param>
    /// <param name="idx"></param>
    private void _LogFailMethod(StructureElement ti, int idx)
    {
        // Each missing index is logged once; for example, two elements using index 5 yield a
        // single failure.
        if (!_duplicateMCIDs.Add(idx)) return;
        // Constraint:
        _LogFail(ti, Properties.Resources.CheckFailStructuralParentTreeEntryMissing);
    }

    /// <summary>
    /// Check if tag is valid.
    /// </summary>
    /// <param name="ti"></param>
    /// <param name="l"></param>
    /// <param name="pOa"></param>
    private void _CheckTag(StructureElement ti, ContentItemReference l, WidthArray pOa)
    {
        // l.ID is used as an index into the array, so an ID equal to or above Count, such as 3 in
        // a 3-entry array, is out of range.
        if (pOa.Count <= l.ID)
        {
            // Constraint:
            _LogFail(ti, Properties.Resources.CheckFailStructuralParentTreeEntryMissingMCID);
            return;
        }

        // Check if parent tree element is a struct element.
        var elem = pOa.Get(l.ID);
        // A null slot is allowed silently, and only a non-null entry that is not a dictionary is
        // logged as invalid.
        if (!(elem is DictionaryObject tag))
        {
            if (!(elem is NullValue) && elem != null)
            {
                // Constraint:
                _LogFail(ti, Properties.Resources.CheckFailStructuralParentTreeInvalidEntry);
            }
            return;
        }

        // We found the reference in the kids.
        if (tag != ti.GetDictionary())
        {
            // Constraint:
            _LogFail(ti, Properties.Resources.CheckFailStructuralParentTreeInvalidReference);
        }
    }

    /// <summary>
    /// Checks content references.
    /// </summary>
    /// <param name="ti"></param>
    /// <param name="l"></param>
    private void ProcessLogicalContentReference(StructureElement ti, AnnotationHolder l)
    {
        // Holders whose reference is not an annotation dictionary are skipped without any report.
        var referencedDict = l.GetReference() as AnnotationDictionary;

        if (referencedDict == null)
            return;

        int idx;

        // Check StructParent element exists.
        if (referencedDict.StructParent != null)
        {
            idx = (int)referencedDict.StructParent;
        }
        else
        {
            // ERROR: There is no /StructParent element in the annotation!
            _LogFail(ti, Properties.Resources.CheckFailStructuralParentTreeAnnotationHasNoStructPatent);
            return;
        }

        if (_parentTree == null)
        {
            return;
        }

        // Check if tag exists.
        var pte = _parentTree.Lookup(idx);
        // Unlike the object-reference path, missing entries here are not deduplicated, so every
        // element reports its own miss.
        if (pte == null)
        {
            _LogFail(ti, Properties.Resources.CheckFailStructuralParentTreeEntryMissing);
            return;
        }

        // Annotation entries must map directly to a dictionary, not to an array as page entries
        // do.
        if (!(pte is DictionaryObject tag))
        {
            _LogFail(ti, Properties.Resources.CheckFailStructuralParentTreeInvalidEntry);
            return;
        }

        if (tag != ti.GetDictionary())
        {
            _LogFail(ti, Properties.Resources.CheckFailStructuralParentTreeInvalidReference);
        }
    }


    public override string Id => StringLookup.GetMessage(219938);

    public override string Caption => Properties.Resources.CheckCaptionStructuralParentTree;

    public override uint UAWeight => 3u;
}
