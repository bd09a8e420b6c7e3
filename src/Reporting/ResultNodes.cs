using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using CheckTraversal;
using DevExpress.XtraTreeList.Nodes;
using NodeTraversal;

namespace Reporting
{
	/// <summary>
	/// What the results tree's nodes carry: a root its tool category, a check the link to its entry
	/// in the listing of its root, an issue its record.
	/// </summary>
	internal static class ResultNodes
	{
		/// <summary>
		/// Writes a page in a temporary folder that lists every check under root with its counts
		/// and issues, and returns each check's link to its entry there, by Id.
		/// </summary>
		internal static IDictionary<string, string> FormatDocumentForListing(ICheck root)
		{
			var links = new Dictionary<string, string>();
			var fileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".html");
			var page = new StringBuilder("<!DOCTYPE html>\n<html>\n<body>\n");
			AddListing(root, page, links, new Uri(fileName).AbsoluteUri);
			page.Append("</body>\n</html>\n");
			File.WriteAllText(fileName, page.ToString());
			return links;
		}

		/// <summary>
		/// A check that stands more than once under the root is listed once.
		/// </summary>
		private static void AddListing(ICheck check, StringBuilder page, IDictionary<string, string> links, string uri)
		{
			if (check is ICheckResults results && !links.ContainsKey(check.Id))
			{
				links[check.Id] = uri + "#" + Uri.EscapeDataString(check.Id);
				page.AppendFormat("<h2 id=\"{0}\">{1}</h2>\n<p>{2} / {3} / {4}</p>\n<ul>\n", WebUtility.HtmlEncode(check.Id),
					WebUtility.HtmlEncode(check.Caption), check.PassedCount, check.WarnedCount, check.FailedCount);
				foreach (var issue in results.Issues)
					page.AppendFormat("<li>{0}</li>\n", WebUtility.HtmlEncode(issue.Caption));
				page.Append("</ul>\n");
			}
			foreach (var child in check)
				AddListing(child, page, links, uri);
		}

		/// <summary>
		/// An issue's link is its check's, on the node above it.
		/// </summary>
		internal static string GetHelpLink(TreeListNode node) => node.ParentNode?.Tag as string;

		/// <summary>
		/// The category of the root the node stands under; null where the root carries none.
		/// </summary>
		internal static ToolCategory? GetToolCategory(TreeListNode node)
		{
			while (node.ParentNode != null)
				node = node.ParentNode;
			return node.Tag as ToolCategory?;
		}
	}
}
