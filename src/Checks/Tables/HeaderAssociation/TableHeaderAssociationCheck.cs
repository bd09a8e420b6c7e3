/*
 * Follows tables during the structure walk with a stack that holds one entry per open Role25
 * element, so nested tables keep separate collections. Start events add Role27 elements to the
 * innermost table's header list and Role28 elements to its body list. The end event of a Role25
 * element pops that entry and judges each collected header. A header passes if another collected
 * element lists its ID in Headers, or if it has a Scope other than NO_SCOPE, and fails otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using App.Roles;
using ElementTypes;
using TableAttributes;

namespace Checks.Tables.HeaderAssociation
{
    internal class TableHeaderAssociationCheck : PdfCheckBase
    {
        /// <summary>
        /// The top of the stack is always the innermost table whose start event has been seen and
        /// whose end event has not.
        /// </summary>
        private readonly Stack<(List<StructureElement> TableHeaderRows, List<StructureElement> TableBodyRows)> m_TableGroupingElementsCollector = new Stack<(List<StructureElement> TableHeaderRows, List<StructureElement> TableBodyRows)>();

        public override void OnStructureElementStart(StructureElement element)
        {
            base.OnStructureElementStart(element);

            var tagName = TagUtilsWrapper.getStandardType(element, PdfRoleMap);

            if (RoleName.Role25.Matches(tagName))
            {
                m_TableGroupingElementsCollector.Push((new List<StructureElement>(), new List<StructureElement>()));
                return;
            }

            // Elements outside any table are ignored.
            if (m_TableGroupingElementsCollector.Count == 0)
            {
                return;
            }

            if (RoleName.Role27.Matches(tagName))
            {
                m_TableGroupingElementsCollector.Peek().TableHeaderRows.Add(element);
                return;
            }

            if (RoleName.Role28.Matches(tagName))
            {
                m_TableGroupingElementsCollector.Peek().TableBodyRows.Add(element);
            }
        }

        public override void OnStructureElementEnd(StructureElement element)
        {
            base.OnStructureElementEnd(element);

            var tagName = TagUtilsWrapper.getStandardType(element, PdfRoleMap);

            // Every Role25 start pushed an entry, so the pop in EvaluateHeaderCellAssignment takes
            // the entry of the table that is ending, as long as start and end events are properly
            // nested.
            if (!RoleName.Role25.Matches(tagName))
            {
                return;
            }

            EvaluateHeaderCellAssignment();
        }

        #region CheckHeaderCellAssignment

        private void EvaluateHeaderCellAssignment()
        {
            var (TableHeaderRows, TableBodyRows) = m_TableGroupingElementsCollector.Pop();
            // Union drops duplicates. The list is built once and reused for every header.
            var allRows = TableHeaderRows.Union(TableBodyRows).ToList();

            foreach (var currentElement in TableHeaderRows)
            {
                var currentRowTag = currentElement.ID;

                if (currentRowTag != null)
                {
                    // The header itself is excluded, so a header that lists its own ID does not
                    // count. Each ID is compared element by element with SequenceEqual.
                    var header = allRows.Where(element => element != currentElement).Select(element => element.GetTableInformation()?.Table?.Headers)
                                       .Where(headers => headers != null);

                    if (header.Any(headers => headers.Any(h => h.SequenceEqual(currentRowTag))))
                    {
                        OnPass();
                        continue;
                    }
                }

                // Scope is the fallback when there is no ID or no other element refers to it. For
                // example, a header with ID "h1" passes if some data cell's Headers contains "h1".
                // With no such reference and no Scope, it fails.
                var scope = currentElement.GetTableInformation()?.Table?.Scope;
                if (scope.HasValue && scope.Value != TableScope.NO_SCOPE)
                {
                    OnPass();
                }
                else
                {
                    OnFail(currentElement, FENREZA.Matterhorn.Properties.Resources.THHasAssociatedCells_CheckTHs_TableHeaderCellHasNoAssociatedSubcells);
                }
            }
        }

        #endregion CheckHeaderCellAssignment

        public override string Id => @"f63-0-6-b2";
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.THHasAssociatedCells_GetCaption_TableHeaderCellAssignments;
        public override uint UAWeight => 3;
    }
}
