/*
 * Checks that each structure element's P entry points back to the dictionary of the node whose
 * Kids list holds it. OnStructureStart checks the root's children, then OnStructureElementStart
 * checks each element's own children, so each kid reached is compared with its container.
 */
using Checks;
using System;
using DictionaryTypes;
using ContentRoots;
using ElementTypes;
using KeyModels;
using PageTreeNodes;
using ResourceKeys;
using StructureTrees;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace
class StructureElementParentKeyCheck : PdfCheckBase
{
    public override void OnStructureStart(IStructureTree root)
    {
        _CheckParent(root);
    }

    public override void OnStructureElementStart(StructureElement ti)
    {
        base.OnStructureElementStart(ti);

        // An element without a Parent is reported, and its kids are not checked.
        if (ti.Parent == null)
        {
            // Constraint:
            _LogFail(ti, Properties.Resources.CheckFailStructureElementHasParentKey);
            return;
        }

        _CheckParent(ti);
    }

    /// <summary>
    /// Check for valid parameter
    /// </summary>
    /// <param name="ti"></param>
    private void _CheckParent(IPageNode ti)
    {
        // Constraint:
        foreach (var item in ti.Kids)
        {
            if (!(item is StructureElement kid)) continue;
            // The containing node's own dictionary is the expected P target; any node other than
            // PageContent or StructureElement throws.
            var parent = ti is PageContent content
                ? content.GetDictionary()
                : ti is StructureElement element
                    ? element.GetDictionary()
                    : throw new ArgumentOutOfRangeException(StringLookup.GetMessage(43872), ti, null);
            if (parent == null) continue;
            var kidParent = kid.GetDictionary()
                .Get(CMapOperator.P) as DictionaryObject;
            // A missing or non-dictionary P entry passes; only a P naming a different dictionary
            // fails.
            if (kidParent != null && parent != kidParent)
            {
                _LogFail(kid, Properties.Resources.CheckFailStructureElementHasParentKey2);
            }
        }
    }

    public override string Id => StringLookup.GetMessage(219982);

    public override string Caption => Properties.Resources.CheckCaptionStructureElementHasParentKey;

    public override uint UAWeight => 3u;
}
