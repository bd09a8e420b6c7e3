/*
 * Checks that a table is regular: its rows, taken from its direct children and from one level of
 * Role29, Role30 or Role31 groups, must all have the same width, counted as the ColSpans of their
 * Role27 and Role28 cells plus cells spanning down from rows above. The first row sets the width,
 * and each differing row is reported; if none differ, every width recorded, including the one
 * extra row past the end, must still match, or the table itself is reported.
 */
using FENREZA.Matterhorn.Properties;
using App.Roles;
using Checks.Tagging;
using PageElements;
using System.Collections.Generic;
using System.Linq;

namespace PdfAccessibility.Checks.Tables
{
	internal class RegularTablesCheck : TagRoleVisitor
	{
		// Role25 is the table: TBodyTagCheck's body group must sit in it, TableHeaderAssociationCheck opens a table on it.
		public RegularTablesCheck() : base(RoleName.Role25) { }

		public override string Id => ResourceKeys.StringLookup.GetMessage(-2029649068 ^ -2029691010);
		public override string Caption => Resources.CheckCaptionTablesAreRegular;
		public override uint UAWeight { get => 2; }

		/// <summary>
		/// Set by VisitStructureElement before any SumColumnSpans call, which uses it to clamp
		/// RowSpan.
		/// </summary>
		private int _tableRowCount;

		protected override void VisitStructureElement(ElementTypes.StructureElement a)
		{
			var expectedWidth = -1;
			var tableRowIndices = BuildTableRowIndices(a, true).ToList();
			_tableRowCount = tableRowIndices.Count;
			var tableCellColumnToColSpanMap = new Dictionary<int, int>();

			var isFallback = false;

			for (var rowIndex = 0; rowIndex < tableRowIndices.Count; rowIndex++)
			{
				if (expectedWidth == -1)
				{
					expectedWidth = SumColumnSpans(tableCellColumnToColSpanMap, rowIndex, tableRowIndices[rowIndex]);
					continue;
				}

				if (SumColumnSpans(tableCellColumnToColSpanMap, rowIndex, tableRowIndices[rowIndex]) != expectedWidth)
				{
					isFallback = true;
					ProcessStructElem(tableRowIndices[rowIndex], Resources.CheckWarnTablesAreRegular);
				}
			}
			if (isFallback)
			{
				return;
			}

			// Example: two rows, the first with a RowSpan 5 cell and a second cell, the second
			// with one cell. RowSpan clamps to 3, widths become {0:2, 1:2, 2:1}, so the extra
			// entry fails here and the table is reported. A table with no rows reaches here with
			// an empty map and passes.
			if (tableCellColumnToColSpanMap.Values.All(width => width == expectedWidth))
			{	
				SetOk();
			}
			else
			{
				ProcessStructElem(a, Resources.CheckWarnTablesAreRegular);
			}
		}

		private IEnumerable<ElementTypes.StructureElement> BuildTableRowIndices(ElementTypes.StructureElement a, bool firstChild)
		{
			foreach (IPageElement kid in a.Kids)
			{
				if (!(kid is ElementTypes.StructureElement structElement))
					continue;

				var structureTag = TagUtilsWrapper.RoleToStandardTag(structElement, PdfRoleMap);

				// Groups are descended only from the table itself; inside them only Role26 rows
				// are kept.
				if (firstChild && (RoleName.Role29.Matches(structureTag) || RoleName.Role30.Matches(structureTag) || RoleName.Role31.Matches(structureTag)))
				{
					foreach (var structElem in BuildTableRowIndices(structElement, false))
					{
						yield return structElem;
					}
				}
				else if (RoleName.Role26.Matches(structureTag))
				{
					yield return structElement;
				}
			}
		}

		private int SumColumnSpans(Dictionary<int, int> cellColToColSpanMap, int rowId, ElementTypes.StructureElement structureTableRow)
		{
			foreach (IPageElement kid in structureTableRow.Kids)
			{
				if (!(kid is ElementTypes.StructureElement cell))
					continue;

				var cellTag = TagUtilsWrapper.RoleToStandardTag(cell, PdfRoleMap);
				if (RoleName.Role27.Matches(cellTag) || RoleName.Role28.Matches(cellTag))
				{
					// Missing attributes count as 1; a RowSpan of 0 or less adds nothing.
					var rowSpan = cell.GetAttributes()?.Table?.RowSpan ?? 1;
					var colSpan = cell.GetAttributes()?.Table?.ColSpan ?? 1;
					// Rows past the end of the table all receive the same spans, so one of them is enough.
					var maxRowSpan = _tableRowCount - rowId + 1;
					if (rowSpan > maxRowSpan)
						rowSpan = maxRowSpan;
					for (var i = 0; i < rowSpan; i++)
					{
						if (!cellColToColSpanMap.ContainsKey(rowId + i))
							cellColToColSpanMap.Add(rowId + i, 0);
						cellColToColSpanMap[rowId + i] += colSpan;
					}
				}
			}

			return cellColToColSpanMap.TryGetValue(rowId, out var val) ? val : 0;
		}
	}
}
