/*
 * This check matches go-to link targets against Role34 elements on the same page. While the
 * structure tree is walked, each Role38 element adds an 8-unit square around the top and left
 * coordinates of its destination content, keyed by page index. Each Role34 element adds its first
 * bounding box, keyed by its first page index. Only at document end, when both dictionaries are
 * complete, is each stored note box tested against that page's squares: each hit calls Pass and
 * each miss adds a warning. Because of this, the order of links and notes in the tree does not
 * matter.
 */
using Checks;
using System;
using System.Collections.Generic;
using System.Linq;
using FENREZA.Matterhorn.Properties;
using App.Roles;
using ElementTypes;
using ErrorKinds;
using KeyTypes;
using AnnotationModels;
using Actions;
using PdfPage = KeyTypes.KeyValue;

namespace NoteReferenceChecks
{
    class NoteReferringLinkCheck : PdfCheckBase
    {
        /// <summary>
        /// This is the sentinel for a missing coordinate. Both the assignment and the comparison
        /// use this same constant, so the exact double equality test in AddReferringLinks holds.
        /// </summary>
        private const double NoPosition = int.MinValue;

        private readonly Dictionary<int, IList<Rectangle2>> _contentItemPagesAndBoundingBoxes; // map page index to list of bounding boxes
        private readonly Dictionary<int, IList<(Rectangle2 boundingBox, StructureElement elem)>> _noteElements; // map page index to list of Note tag structure elements

        public NoteReferringLinkCheck()
        {
            _contentItemPagesAndBoundingBoxes = new Dictionary<int, IList<Rectangle2>>();
            _noteElements = new Dictionary<int, IList<(Rectangle2 boundingBox, StructureElement elem)>>();
        }

        public override void OnStructureElementStart(StructureElement elem)
        {
            base.OnStructureElementStart(elem);

            var elemTagName = TagUtilsWrapper.GetMappedTagName(elem, PdfRoleMap);
            if (RoleName.Role38.Matches(elemTagName))
            {
                AddReferringLinks(elem);
            }
            else if (RoleName.Role34.Matches(elemTagName))
            {
                AddNoteElement(elem);
            }
        }

        public override void OnDocumentEnd()
        {
            // Processing pages
            foreach (var pageIndex in _noteElements.Keys)
            {
                // This gives note pages without link squares an empty list so the indexer below
                // does not throw. Every note on such a page then gets a warning.
                if (!_contentItemPagesAndBoundingBoxes.TryGetValue(pageIndex, out _))
                {
                    _contentItemPagesAndBoundingBoxes[pageIndex] = new List<Rectangle2>();
                }

                // Processing Note tags
                foreach (var (elem, noteTagElem) in _noteElements[pageIndex])
                {
                    // The tuple deconstructs as (box, element), so elem here is the note's
                    // Rectangle2 and noteTagElem is the structure element. One intersecting square
                    // is enough for a pass.
                    if (_contentItemPagesAndBoundingBoxes[pageIndex].Any(elem.Intersect))
                    {
                        // there is a link
                        Pass();
                    }
                    else
                    {
                        AddWarningNode(noteTagElem,
                            Resources.CheckWarningNoteHasReferringLinkOnPage);
                    }
                }
            }
        }

        private void AddReferringLinks(StructureElement refElem)
        {
            // The as-cast turns kids of other types into null, so this takes the first
            // AnnotationHolder kid, or null when there is none.
            var annotation = refElem.Kids
                .Select(kid => kid as AnnotationHolder)
                .FirstOrDefault(kid => kid != null);
            if (!(annotation?.GetObject() is LinkElement link)) return;

            // Reading Action can throw NotImplementedException. That case is treated the same as a
            // non-go-to action, and the link is skipped.
            try
            {
                if (!(link.Action is GoToAction)) return;
            }
            catch (NotImplementedException)
            {
                return;
            }

            // Any action type other than GoToAction has already returned above, so this cast
            // matches the earlier type test.
            var destination = ((GoToAction)link.Action).GetDestination();
            // When the catalog has no destinations, null is passed in. Item1 is the resolved
            // target node, and an unresolved destination drops the link.
            var targetNode = UtilFunctions.ResolveDestination(destination, CurrentDocument.GetDocument().GetCatalog()?.GetDestinations()).Item1;
            if (targetNode == null) return;

            // An InvalidCastException anywhere in this block drops the link without recording a
            // square.
            try
            {
                double top, left;
                PdfPage page;
                object pageContent = targetNode.GetPage();
                // Images and shadings give only a top coordinate, so left is fixed at 0 for them.
                // Unknown content types fall through to the sentinel and are skipped.
                switch (pageContent)
                {
                    case PositionedText text:
                        top = text.GetTop().GetValue().ToDouble();
                        left = text.GetLeft().GetValue().ToDouble();
                        page = text.Page;
                        break;
                    case ImageObject image:
                        top = image.GetTop().GetValue().ToDouble();
                        left = 0d;
                        page = image.Page;
                        break;
                    case PathObject path:
                        top = path.GetTop().GetValue().ToDouble();
                        left = path.GetLeft().GetValue().ToDouble();
                        page = path.Page;
                        break;
                    case ShadingObject shading:
                        top = shading.GetTop().GetValue().ToDouble();
                        left = 0d;
                        page = shading.Page;
                        break;
                    default:
                        top = NoPosition;
                        left = NoPosition;
                        page = null;
                        break;
                }

                // A null page becomes -1, which the next check treats the same as a missing
                // coordinate.
                var pageIndex = page == null ? -1 : KeyValue.FindPage(page, CurrentDocument.GetDocument()).Index;
                if (top == NoPosition || left == NoPosition || pageIndex == -1) return;

                if (!_contentItemPagesAndBoundingBoxes.TryGetValue(pageIndex, out _))
                {
                    _contentItemPagesAndBoundingBoxes.Add(pageIndex, new List<Rectangle2>());
                }

                // For example, a target at left 100 and top 700 adds the square from (96, 696) to
                // (104, 704). A note box overlapping it passes at document end.
                _contentItemPagesAndBoundingBoxes[pageIndex].Add(new Rectangle2(left - 4d, top - 4d, left + 4d, top + 4d));
            }
            catch (InvalidCastException)
            {
            }
        }

        private void AddNoteElement(StructureElement noteElem)
        {
            // The note is placed by its first page and by the first bounding box that
            // GetFirstBBoxBeforeThresholdElement finds on that page. A missing page (-1) or a
            // missing box leaves the note unrecorded and unchecked.
            var pageIndex = TagUtilsWrapper.GetFirstPageIndex(noteElem);
            var noteBbox = TagUtilsWrapper.GetFirstBBoxBeforeThresholdElement(noteElem, pageIndex, CurrentDocument);

            if (pageIndex == -1 || noteBbox == null)
            {
                return;
            }
            
            // The page's list is created when its first note arrives.
            if (!_noteElements.TryGetValue(pageIndex, out var currentPageElements))
            {
                _noteElements.Add(pageIndex, new List<(Rectangle2 boundingBox, StructureElement elem)>());
            }

            _noteElements[pageIndex].Add((noteBbox, noteElem));
        }

        public override string Id => "CheckNoteHasReferringLinkOnPage";
        public override string Caption => Resources.CheckCaptionNoteHasReferringLinkOnPage;

        public override uint UAWeight => 1;
    }
}
