/*
 * Edits a report's tagged structure and page content for localization, and builds the report's
 * outline. ProcessLocalizedFields picks marked-content IDs and structure tag names for the current
 * UI culture and hands them to RelocateNodes. RelocateNodes deletes those IDs from the page
 * content and empties each target tag, recursing into nested structure elements.
 * ApplyColumnFormats rewrites chosen text runs in another font, optionally keeping their right
 * edge in place, and BuildReportOutline attaches a fixed outline that points into the first page.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Actions;
using AnnotationDictionaries;
using AnnotationModels;
using Destinations;
using DevExpress.XtraEditors;
using ElementChildren;
using ElementTypes;
using Glyphs;
using MenuDefinitions;
using MenuItems;
using NativeDocuments;
using ObjectReferences;
using PageDocument;
using PageElements;
using PageItems;
using PageTreeNodes;
using RefModels;
using StructureTrees;
using TextElements;
using TextRendering;

namespace AccessibilityReports
{
    partial class ReportForm : XtraForm
    {
        /// <summary>
        /// Excluded MCIDs are removed only by the outer call, since recursive calls pass an empty
        /// sequence. Every call, nested ones included, also removes the first struct,
        /// marked-content or artifact kid of srcPage.
        /// </summary>
        private void RelocateNodes(IPageNode srcPage, IPageNode destPage, IObjectReference page, IEnumerable<int> excludedMCIDs)
        {
            var pageContent = page.GetObject();
            var excludedForThePage = excludedMCIDs.Select(page.WrapMCID).ToList();
            excludedForThePage.ForEach(pageContent.Remove);
            var srcPageTags = srcPage.Kids.Where(x => x.IsStruct() || x.IsMC() || x.IsArtifact()).ToList();
            if (srcPageTags.Any())
                srcPage.Kids.RemoveKid(srcPageTags.First());
            // Works on a snapshot because the loop both adds to and removes from destPage.Kids;
            // kids appended during the loop are not visited, while every original kid is removed
            // at the end of its own pass.
            foreach (var tag in destPage.Kids.ToList())
            {
                switch (tag)
                {
                    case StructureElement item:
                        this.RelocateNodes(srcPage, item, page, Enumerable.Empty<int>());
                        break;
                    case ContentItemReference structTreeRoot:
                        var parentTree = (PageItem) page.GetObjectByRef(structTreeRoot);
                        // A reference whose marked content isn't found has nothing to move.
                        if (parentTree == null)
                            break;
                        // The item's children are appended to destPage, then detached from the
                        // item, and its MCID is dropped from the page. The content then survives
                        // only as kids of destPage once the reference itself is removed below.
                        parentTree?.ToList<ElementChild>().ForEach(x => destPage.Kids.Add((IPageElement) x));
                        parentTree.ToList<ElementChild>().ForEach(parentTree.Remove);
                        page.RemoveMCID(parentTree.MCID);
                        break;
                    case AnnotationHolder astag:
                        var annotation = astag.GetAnnotation() as AnnotationDictionary;
                        // The annotation is removed from the page the holder points to, not from
                        // the page argument.
                        astag.Page.GetAnnotations().RemoveAnnotation(annotation);
                        break;
                }

                destPage.Kids.RemoveKid(tag);
            }
        }

        private void ProcessLocalizedFields(IStructureTree srcPage, IObjectReference canvas, bool increase)
        {
            string CurrentLanguage() => Thread.CurrentThread.CurrentUICulture.Name;

            // The two lists are filled in pairs by each matching branch, and increase chooses
            // between two ID sets within each branch.
            var mcids = new List<int>();
            var texts = new List<string>();
            if (CurrentLanguage() == ResourceKeys.StringLookup.GetMessage(25588))
            {
                mcids.Add(increase ? 95 : 104);
                mcids.Add(increase ? 99 : 108);
                texts.Add(ResourceKeys.StringLookup.GetMessage(25596));
                texts.Add(ResourceKeys.StringLookup.GetMessage(25646));
            }

            if (CurrentLanguage() == ResourceKeys.StringLookup.GetMessage(25692))
            {
                mcids.Add(increase ? 126 : 128);
                mcids.Add(increase ? 130 : 132);
                texts.Add(ResourceKeys.StringLookup.GetMessage(25700));
                texts.Add(ResourceKeys.StringLookup.GetMessage(25750));
            }

            if (CurrentLanguage() == ResourceKeys.StringLookup.GetMessage(25796))
            {
                mcids.Add(increase ? 115 : 120);
                mcids.Add(increase ? 119 : 124);
                texts.Add(ResourceKeys.StringLookup.GetMessage(25804));
                texts.Add(ResourceKeys.StringLookup.GetMessage(25854));
            }

            if (CurrentLanguage() == ResourceKeys.StringLookup.GetMessage(25900))
            {
                mcids.Add(increase ? 105 : 112);
                mcids.Add(increase ? 109 : 116);
                texts.Add(ResourceKeys.StringLookup.GetMessage(25908));
                texts.Add(ResourceKeys.StringLookup.GetMessage(25958));
            }

            // This is a prefix test, so a culture equal to one of the four names matches here too
            // and ends with four MCIDs and four tag names; a culture that only starts with one of
            // the names gets just these two of each.
            if (new[]
                {
                    ResourceKeys.StringLookup.GetMessage(25588),
                    ResourceKeys.StringLookup.GetMessage(25692), ResourceKeys.StringLookup.GetMessage(25796),
                    ResourceKeys.StringLookup.GetMessage(25900)
                }
                .Any(CurrentLanguage().StartsWith))
            {
                mcids.Add(increase ? 85 : 96);
                mcids.Add(increase ? 89 : 100);
                texts.Add(ResourceKeys.StringLookup.GetMessage(26004));
                texts.Add(ResourceKeys.StringLookup.GetMessage(26054));
            }

            var tag = this.GetStructTag(srcPage, ResourceKeys.StringLookup.GetMessage(6502));
            foreach (var accessibilityItem in texts.Select(x => this.GetStructTag(srcPage, x)))
            {
                this.RelocateNodes(tag, accessibilityItem, canvas, mcids);
                // Because the list is cleared after the first relocation, the IDs are removed from
                // the canvas content only once, and later tags are relocated with an empty list.
                // If no branch matched, texts is empty and nothing is relocated.
                mcids.Clear();
            }
        }

        /// <summary>
        /// Per tuple, Item1 names the tag, Item2 is the new text, Item3 asks to keep the right edge
        /// fixed and Item4 is the index of the child to rewrite.
        /// </summary>
        private void ApplyColumnFormats(IEnumerable<(string, string, bool, int)> localizationTexts,
            IStructureTree srcPage, IObjectReference canvas, FontProgramBase localizedFont)
        {
            foreach (var localizationText in localizationTexts)
            {
                // Only the tag's first kid is used; missing tags, unresolved content and
                // non-colored children are skipped.
                var structTag = (ContentItemReference) this.GetStructTag(srcPage, localizationText.Item1)?.Kids[0];
                if (structTag == null) continue;

                var mcStructTag = (PageItem) canvas.GetObjectAt(structTag.ID);
                if (mcStructTag == null) continue;

                // Drops every child after the target, so Item4 = 2 keeps children 0 to 2.
                mcStructTag.ToList().Skip(localizationText.Item4 + 1).ToList().ForEach(mcStructTag.Remove);
                if (!(mcStructTag.GetChild(localizationText.Item4) is ColoredElement anno)) continue;

                var textState = anno.GetState();
                anno.SetState(new ColorChange(textState));
                // The width is measured before the font and text change so the growth can be
                // computed.
                var width = anno.GetTextRun().GetBounds().Width;
                anno.GetState().Font = localizedFont;
                localizedFont.Encode(localizationText.Item2, out var localizedString);
                anno.Text = new EncodedText(localizedString);
                double additionalWidth = 0;
                if (localizationText.Item3) additionalWidth = anno.GetTextRun().GetBounds().Width - width;

                // With an old width of 40 and a new width of 55, E moves left by 15 and the right
                // edge stays put; when Item3 is false, E is unchanged and the run grows rightward.
                anno.GetTransform().E -= additionalWidth;
            }
        }

        /// <summary>
        /// All destinations target the first page, and tallLogo picks between two coordinate sets
        /// for each entry.
        /// </summary>
        private void BuildReportOutline(IDocument newReport, bool tallLogo)
        {
            var mediaBox = newReport.Pages[0];
            var bOutline = new MenuDefinition(newReport as NativeDocumentFactory);
            var outlineItem1 = new MenuItem(string.Concat(WELRENIX.Properties.Resources.Template_H1_WELRENIX_Test_Report_Outline_Prefix, WELRENIX.Properties.Resources.Template_H1_WELRENIX_Test_Report))
            {
                Action = ActionSequence.Create(GoToAction.Create(XyzDestination.Create(mediaBox, (tallLogo ? 74.438001 : 74.437992), 806.290623, 0)))
            };
            // Opened so its three child entries show beneath it.
            outlineItem1.SetExpanded(true);
            outlineItem1.Style = 2;
            bOutline.Add(outlineItem1);
            var outlineItem2 = new MenuItem(WELRENIX.Properties.Resources.Template_H2_Document)
            {
                Action = ActionSequence.Create(GoToAction.Create(XyzDestination.Create(mediaBox, (tallLogo ? 74.438001 : 74.437992), (tallLogo ? 767.672570 : 757.672569), 0))),
                Style = 2
            };
            outlineItem1.AddChild(outlineItem2);
            var outlineItem3 = new MenuItem(WELRENIX.Properties.Resources.Template_H2_Result)
            {
                Action = ActionSequence.Create(GoToAction.Create(XyzDestination.Create(mediaBox, (tallLogo ? 74.438001 : 74.437992), (tallLogo ? 586.916711 : 576.916710), 0))),
                Style = 2
            };
            outlineItem1.AddChild(outlineItem3);
            var outlineItem4 = new MenuItem(WELRENIX.Properties.Resources.Template_H2_About_WELRENIX)
            {
                Action = ActionSequence.Create(GoToAction.Create(XyzDestination.Create(mediaBox, (tallLogo ? 74.438001 : 74.437992), (tallLogo ? 138.726296 : 178.726295), 0))),
                Style = 2
            };
            outlineItem1.AddChild(outlineItem4);
            newReport.Outlines = bOutline;
        }
    }
}
