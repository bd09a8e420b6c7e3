/*
 * Shows the results of rule checks as a tree and, for the focused issue, draws a preview of its
 * page with the issue outlined and enlarged. The constructor builds the tree recursively through
 * AddRuleResultNode, tagging each node with the data the handlers read later. Focusing a node
 * updates the caption and help icon, stores a help link in errorLog and repaints the preview
 * panel. PreviewPanel_Paint gets the page and its bitmap from the renderer, draws the bitmap in a
 * left square and a zoomed crop of the issue area in a right square, and joins the two with lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Export;
using Rendering;
using Reporting;
using Orientation = TallComponents.PDF.Rasterizer.Orientation;
using RCM = WELRENIX.Properties.Resources;

namespace ResultsViewer;

internal partial class ResultsForm : XtraForm
{
    /// <summary>
    /// Supplies the page geometry and bitmap for a page index; PreviewPanel_Paint asks it for both
    /// on every repaint.
    /// </summary>
    private readonly PageLayout renderer;
    /// <summary>
    /// Handed unchanged to the ReportExporter dialog when the help icon or caption is clicked and
    /// no help link is set.
    /// </summary>
    private readonly IEnumerable<Exception> tallComponentsExceptions;
    /// <summary>
    /// Help link for the focused issue, set in TreeList_FocusedNodeChanged; null means a click
    /// opens the exporter dialog instead of the link.
    /// </summary>
    private string errorLog;

    internal ResultsForm(
        IEnumerable<(ChildTraversal.IChildNodeSequence ruleResult, ToolCategory result, int expandDepth)>
            ruleResults, IEnumerable<Exception> tallComponentsExceptions, PageLayout renderer,
        string linkFormattingReport)
    {
        this.renderer = renderer;
        this.tallComponentsExceptions = tallComponentsExceptions;

        InitializeComponent();

        // Wraps all node creation in one unbound load, so the tree is updated once at
        // EndUnboundLoad rather than after each added node.
        treeList.BeginUnboundLoad();
        // Clears focus before loading, so only a node whose Id matches linkFormattingReport gets
        // focus; if several match, the last one added keeps it.
        treeList.FocusedNode = null;

        foreach (var resultTuple in ruleResults)
        {
            var ruleResult = resultTuple.ruleResult;
            var resultObject = resultTuple.result;
            var expandDepth = resultTuple.expandDepth;

            AddRuleResultNode(null, ruleResult, resultObject, ResultNodes.FormatDocumentForListing(ruleResult),
                expandDepth, linkFormattingReport);
        }

        treeList.EndUnboundLoad();
        // Runs after the nodes are loaded and splits the tree and preview area evenly at the
        // current width.
        splitContainerControlForIssues.SplitterPosition = splitContainerControlForIssues.Width / 2;
    }

    /// <summary>
    /// Adds one check as a node under parent (or as a root when parent is null), then recurses into
    /// its child checks with expandDepth reduced by one. Nodes that are ICheckResults also get one
    /// leaf per issue, tagged with the issue itself. These leaf tags are what the focus and paint
    /// handlers test for.
    /// </summary>
    private void AddRuleResultNode(TreeListNode parent, NodeTraversal.ICheck ruleResult,
        ToolCategory resultObject, IDictionary<string, string> documentDictionary, int expandDepth,
        string linkFormattingReport)
    {
        object[] nodeData =
        {
            ruleResult.Caption, ruleResult.PassedCount, ruleResult.WarnedCount, ruleResult.FailedCount
        };

        TreeListNode parentFromSource;
        if (parent == null)
        {
            // Root nodes take the severity icon as their state image, the image list the designer
            // assigns, and start out tagged with the tool category.
            parentFromSource = treeList.AppendNode(nodeData, -1, -1, -1, GetResultItemIcon(ruleResult));
            parentFromSource.Tag = resultObject;
        }
        else
        {
            parentFromSource = parent.Nodes.Add(nodeData);
            parentFromSource.ImageIndex = -1;
            parentFromSource.SelectImageIndex = -1;
            parentFromSource.StateImageIndex = GetResultItemIcon(ruleResult);
        }

        // Children are added before Expanded is set, so a node already has its subtree when it is
        // expanded.
        foreach (var ruleResultItem in ruleResult)
            AddRuleResultNode(parentFromSource, ruleResultItem, resultObject, documentDictionary,
                expandDepth - 1, linkFormattingReport);

        // With expandDepth 2, the root (2) and its children (1) are expanded, but grandchildren
        // (0) are not.
        parentFromSource.Expanded = expandDepth > 0;

        if (ruleResult is CheckTraversal.ICheckResults ruleResultPageItem)
        {
            // Replaces any earlier tag with the document entry for this Id; an Id missing from the
            // dictionary throws KeyNotFoundException from the indexer.
            parentFromSource.Tag = documentDictionary[ruleResultPageItem.Id];
            foreach (var issue in ruleResultPageItem.Issues)
            {
                // Issue rows fill only the caption column and leave the three count columns blank.
                var childNode = parentFromSource.Nodes.Add(new object[]
                {
                    issue.Caption, "", "",
                    ""
                });
                childNode.ImageIndex = -1;
                childNode.SelectImageIndex = -1;
                childNode.StateImageIndex = GetResultItemIcon(issue);
                childNode.Tag = issue;
            }
        }

        // string.Equals also accepts null on either side, so a null linkFormattingReport matches
        // only a null Id.
        if (string.Equals(ruleResult.Id, linkFormattingReport))
        {
            parentFromSource.Expanded = true;
            treeList.FocusedNode = parentFromSource;
        }
    }

    /// <summary>
    /// Maps a severity to a position in svgImageCollection1; for example Failed gives 4 and Warned
    /// gives 1, and an unlisted severity falls back to 0 like Info.
    /// </summary>
    private int GetResultItemIcon(NodeTraversal.ICheck ruleResult)
    {
        int imageIndex;
        switch (ruleResult.Severity)
        {
            case ErrorLevels.CheckSeverity.Failed:
                imageIndex = 4;
                break;
            case ErrorLevels.CheckSeverity.Info:
                imageIndex = 0;
                break;
            case ErrorLevels.CheckSeverity.Passed:
                imageIndex = 2;
                break;
            case ErrorLevels.CheckSeverity.Warned:
                imageIndex = 1;
                break;
            case ErrorLevels.CheckSeverity.Empty:
                imageIndex = 5;
                break;
            default:
                imageIndex = 0;
                break;
        }

        return imageIndex;
    }

    /// <summary>
    /// Same severity-to-image mapping as the overload above, applied to individual issues.
    /// </summary>
    private int GetResultItemIcon(ErrorReporting.IErrorInfo ruleResult)
    {
        int imageIndex;
        switch (ruleResult.Severity)
        {
            case ErrorLevels.CheckSeverity.Failed:
                imageIndex = 4;
                break;
            case ErrorLevels.CheckSeverity.Info:
                imageIndex = 0;
                break;
            case ErrorLevels.CheckSeverity.Passed:
                imageIndex = 2;
                break;
            case ErrorLevels.CheckSeverity.Warned:
                imageIndex = 1;
                break;
            case ErrorLevels.CheckSeverity.Empty:
                imageIndex = 5;
                break;
            default:
                imageIndex = 0;
                break;
        }

        return imageIndex;
    }

    private void TreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        // Repaints the preview on every focus change, so the panel always matches the focused
        // node, including when focus moves off an issue.
        previewPanel.Invalidate();

        // e.Node can be null, for example after FocusedNode is set to null in the constructor;
        // such a node is treated as a non-issue.
        if (e.Node?.Tag is ErrorReporting.IErrorInfo ruleResultIssue)
        {
            labelControl2.Visible = true;
            labelControl2.Text = ruleResultIssue.Caption;
            pictureBox1.Visible = true;
            // An Empty-severity issue clears the link, so a click on the caption or icon opens the
            // exporter dialog instead of a link.
            errorLog = ruleResultIssue.Severity == ErrorLevels.CheckSeverity.Empty
                ? null
                : ResultNodes.GetHelpLink(e.Node);

            var severity = ruleResultIssue.Severity;
            string helpString;
            var toolCategory = ResultNodes.GetToolCategory(e.Node);
            // The tooltip text depends on the tool category found for the node; Empty issues and
            // unlisted categories get an empty tooltip.
            if (severity != ErrorLevels.CheckSeverity.Empty)
                switch (toolCategory)
                {
                    case ToolCategory.PdfUa:
                        helpString = RCM.HelpToolTipPDFUA;
                        break;
                    case ToolCategory.Wcag:
                        helpString = RCM.HelpToolTipWCAG;
                        break;
                    case ToolCategory.Quality:
                        helpString = RCM.HelpToolTipQuality;
                        break;
                    default:
                        helpString = "";
                        break;
                }
            else
                helpString = string.Empty;

            labelControl2.ToolTip = helpString;
            pictureBox1.ToolTip = helpString;
            // Returns early so the caption and icon stay visible; only non-issue nodes reach the
            // hiding code below.
            return;
        }

        labelControl2.Visible = false;
        pictureBox1.Visible = false;
    }

    private void PreviewPanel_Paint(object sender, PaintEventArgs e)
    {
        // Shows a wait cursor while the page bitmap is drawn; the default cursor comes back at the
        // end.
        Cursor = Cursors.WaitCursor;
        var graphics = e.Graphics;
        graphics.Clear(Color.White);

        // A code of -1 leaves only the cleared white panel; any other code is used as the page
        // index for the renderer.
        if (treeList.FocusedNode?.Tag is ErrorReporting.IErrorInfo ruleResultIssue && ruleResultIssue.GetCode() != -1)
        {
            // Keeps 24 pixels below the squares for the page label. The square side is the smaller
            // of that height and half the width. For an 800x224 panel, the height is 200 and the
            // side is 200, with squareX (800-400)/2=200, the zoom square at 400 and squareY 0.
            var availableHeight = previewPanel.Height - 24;
            var panelWidth = previewPanel.Width;
            var squareWidth = availableHeight > panelWidth / 2 ? panelWidth / 2 : availableHeight;
            var squareX = (panelWidth - squareWidth * 2) / 2;
            var zoomSquareX = squareX + squareWidth;
            var squareY = (availableHeight - squareWidth) / 2;

            var page = renderer.GetPage(ruleResultIssue.GetCode());
            var image = renderer.GetImage(ruleResultIssue.GetCode());

            if (image != null)
            {
                // Fits the bitmap's longer side to the square minus 10 pixels. For a 600x800
                // bitmap in a 300 square, finalHeight is 290 and finalWidth is 290*0.75=217.5.
                var aspectRatio = (float)image.Width / image.Height;
                float finalWidth, finalHeight;
                if (image.Height > image.Width)
                {
                    finalHeight = squareWidth - 10;
                    finalWidth = finalHeight * aspectRatio;
                }
                else
                {
                    finalWidth = squareWidth - 10;
                    finalHeight = finalWidth / aspectRatio;
                }

                // Converts page units to preview pixels. Only height is used, so this assumes the
                // bitmap and page share one aspect ratio.
                var documentScalingFactor = (float)(finalHeight / page.Height);
                // Centres the page inside the left square; in the example above, pageX is
                // squareX+(300-217.5)/2 = squareX+41.25.
                var pageX = squareX + (squareWidth - finalWidth) / 2f;
                var pageY = squareY + (squareWidth - finalHeight) / 2f;

                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, pageX, pageY, finalWidth, finalHeight);
                graphics.DrawRectangle(new Pen(Color.Gray), pageX, pageY, finalWidth, finalHeight);

                using (var tahomaFont = new Font("Tahoma", 8f))
                {
                    var brush = new SolidBrush(Color.DeepSkyBlue);
                    var text = string.Format("{0} {1}", RCM.StructuralView_backgroundWorker1_DoWork_Page_,
                        ruleResultIssue.GetCode() + 1);
                    var textSize = graphics.MeasureString(text, tahomaFont);
                    var textLeft = pageX + (finalWidth - textSize.Width) / 2f;
                    var textTop = pageY + finalHeight + 7f;
                    graphics.DrawString(text, tahomaFont, brush, textLeft, textTop);
                }

                var issueBounds = ruleResultIssue.GetRectangle();
                if (issueBounds != null)
                {
                    ErrorKinds.Rectangle2 scaledRectangle = Geometry.RectangleExtensions.NormalizeRect(issueBounds);
                    // Issue coordinates are taken relative to the crop box, or to the media box if
                    // there is no crop box; with neither, the origin stays at 0,0.
                    var box = page.CropBox ?? page.MediaBox;
                    var boxLeft = 0f;
                    var boxBottom = 0f;
                    if (box != null)
                    {
                        boxLeft = (float)box.Left;
                        boxBottom = (float)box.Bottom;
                    }

                    (double Left, double Top, double Width, double Height) rotated;
                    // Turns the issue rectangle into the page's displayed orientation. The 90 and
                    // 270 cases swap width and height, and all cases give a left edge and a top
                    // edge in page units.
                    switch (page.Orientation)
                    {
                        case Orientation.Rotate0:
                            rotated = (scaledRectangle.GetLeft(), scaledRectangle.GetTop(),
                                scaledRectangle.Width, scaledRectangle.Height);
                            break;
                        case Orientation.Rotate90:
                            rotated = (page.Width - scaledRectangle.GetTop(), scaledRectangle.GetRight(),
                                scaledRectangle.Height, scaledRectangle.Width);
                            break;
                        case Orientation.Rotate180:
                            rotated = (page.Width - scaledRectangle.GetRight(), page.Height - scaledRectangle.GetBottom(),
                                scaledRectangle.Width, scaledRectangle.Height);
                            break;
                        case Orientation.Rotate270:
                            rotated = (scaledRectangle.GetBottom(), page.Height - scaledRectangle.GetLeft(),
                                scaledRectangle.Height, scaledRectangle.Width);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    var markX = (float)((rotated.Left - boxLeft) * documentScalingFactor);
                    // Page y grows upward and screen y grows downward, so the top edge is
                    // subtracted from finalHeight to get a screen offset within the drawn page.
                    var markY = finalHeight - (float)((rotated.Top - boxBottom) * documentScalingFactor);
                    var markWidth = (float)(rotated.Width * documentScalingFactor);
                    var markHeight = (float)(rotated.Height * documentScalingFactor);
                    var errorColor = Color.FromArgb(209, 65, 41);

                    // The mark is drawn 1 pixel outside the issue on every side, hence -1 here and
                    // +2 on its width and height.
                    var markLeft = squareX + markX - 1f + (squareWidth - finalWidth) / 2f;
                    var markTop = squareY + markY - 1f + (squareWidth - finalHeight) / 2f;
                    graphics.DrawRectangle(new Pen(errorColor, 1f), markLeft, markTop, markWidth + 2f, markHeight + 2f);

                    var destRect = new Rectangle(zoomSquareX + 5, squareY + 5, squareWidth - 10, squareWidth - 10);
                    // Pixels in the bitmap per page unit, used to turn page coordinates into
                    // source pixels for the crop.
                    var pixelsPerPoint = (float)(image.Height / page.Height);

                    float resizeRatio;
                    // Scales the issue's longer side to squareWidth-20 pixels. For a 100x40 issue
                    // in a 300 square, resizeRatio is 100/280≈0.357, destWidth 280, destHeight
                    // 112, and margin 5 pixels ≈1.79 page units.
                    if (rotated.Width > rotated.Height)
                        resizeRatio = (float)(rotated.Width / (squareWidth - 20));
                    else
                        resizeRatio = (float)(rotated.Height / (squareWidth - 20));

                    var margin = 5f * resizeRatio;
                    var destWidth = (float)(rotated.Width / resizeRatio);
                    var destHeight = (float)(rotated.Height / resizeRatio);

                    // The source region is a square of side sourceSize pixels. It is centred on
                    // the issue across its shorter side, so drawing it into the square destRect
                    // keeps the aspect ratio.
                    float sourceX, sourceY, sourceSize, destX, destY;
                    if (rotated.Width > rotated.Height)
                    {
                        // Switches to nearest-neighbour sampling when the crop is smaller than its
                        // destination, so enlarged pixels stay sharp instead of blurred.
                        if (rotated.Width * pixelsPerPoint < destRect.Width)
                            graphics.InterpolationMode = InterpolationMode.NearestNeighbor;

                        sourceX = (float)(rotated.Left - boxLeft - margin) * pixelsPerPoint;
                        sourceSize = (float)(rotated.Width + 2f * margin) * pixelsPerPoint;
                        var sourceHeight = (float)(rotated.Height + margin) * pixelsPerPoint;
                        sourceY = (float)(image.Height - (rotated.Top - boxBottom + margin) * pixelsPerPoint -
                                          (sourceSize - sourceHeight) / 2f);
                        destX = 5f;
                        destY = (squareWidth - 10 - destHeight) / 2f;
                    }
                    else
                    {
                        if (rotated.Height * pixelsPerPoint < destRect.Height)
                            graphics.InterpolationMode = InterpolationMode.NearestNeighbor;

                        // Source y is measured from the top of the bitmap, so the page-unit top
                        // edge is flipped against image.Height.
                        sourceY = (float)(image.Height - (rotated.Top - boxBottom + margin) * pixelsPerPoint);
                        sourceSize = (float)(rotated.Height + 2f * margin) * pixelsPerPoint;
                        var sourceWidth = (float)(rotated.Width - margin) * pixelsPerPoint;
                        sourceX = (float)((rotated.Left - boxLeft + margin) * pixelsPerPoint -
                                          (sourceSize - sourceWidth) / 2f);
                        destY = 5f;
                        destX = (squareWidth - 10 - destWidth) / 2f;
                    }

                    graphics.DrawImage(image, destRect, sourceX, sourceY, sourceSize, sourceSize, GraphicsUnit.Pixel);
                    graphics.DrawRectangle(new Pen(Color.Gray), zoomSquareX + 5, squareY + 5, squareWidth - 10,
                        squareWidth - 10);

                    // Frame around the issue inside the zoom square, placed with the same -1/+2
                    // border as the mark on the page.
                    var zoomLeft = zoomSquareX + 5 + destX - 1f;
                    var zoomTop = squareY + 5 + destY - 1f;
                    graphics.DrawRectangle(new Pen(errorColor, 2f), zoomLeft, zoomTop, destWidth + 2f, destHeight + 2f);

                    // Joins each corner of the page mark to the matching corner of the zoom frame,
                    // giving four lines.
                    void DrawConnectingLines(Pen pen)
                    {
                        graphics.DrawLine(pen, markLeft, markTop, zoomLeft, zoomTop);
                        graphics.DrawLine(pen, markLeft, markTop + markHeight + 2f, zoomLeft,
                            zoomTop + destHeight + 2f);
                        graphics.DrawLine(pen, markLeft + markWidth + 2f, markTop, zoomLeft + destWidth + 2f,
                            zoomTop);
                        graphics.DrawLine(pen, markLeft + markWidth + 2f, markTop + markHeight + 2f,
                            zoomLeft + destWidth + 2f, zoomTop + destHeight + 2f);
                    }

                    var lineColor = Color.CornflowerBlue;
                    var faintLineColor = Color.FromArgb(64, lineColor);

                    // Draws the lines in full colour everywhere except inside the zoom frame, then
                    // faintly inside it only. The lines stay visible but do not hide the enlarged
                    // content.
                    using (var linePen = new Pen(lineColor, 1.5f))
                    {
                        var outsideRegion =
                            new Region(new RectangleF(0f, 0f, previewPanel.Width, previewPanel.Height));
                        var zoomRegion = new Region(new RectangleF(zoomLeft, zoomTop, destWidth + 2f, destHeight + 2f));
                        outsideRegion.Exclude(zoomRegion);
                        graphics.Clip = outsideRegion;
                        DrawConnectingLines(linePen);
                    }

                    using (var faintLinePen = new Pen(faintLineColor, 1.5f))
                    {
                        var insideRegion =
                            new Region(new RectangleF(zoomLeft, zoomTop, destWidth + 2f, destHeight + 2f));
                        graphics.Clip = insideRegion;
                        DrawConnectingLines(faintLinePen);
                    }
                }
            }
        }

        Cursor = Cursors.Default;
    }

    private void PreviewPanel_Resize(object sender, EventArgs e)
    {
        // A resize changes the square sizes, so the whole preview is redrawn.
        previewPanel.Invalidate();
    }

    private void TreeList_KeyDown(object sender, KeyEventArgs e)
    {
        var target = treeList.FocusedNode;
        // Nodes without children are left to the tree's default key handling.
        if (target == null || !target.HasChildren) return;

        // Left collapses and Right expands an expandable node; marking the key handled stops the
        // tree from also moving focus.
        if (e.KeyCode == Keys.Left && target.Expanded)
        {
            target.Expanded = false;
            e.Handled = true;
        }
        else if (e.KeyCode == Keys.Right && !target.Expanded)
        {
            target.Expanded = true;
            e.Handled = true;
        }
    }

    private void AnalyzeErrors_Click(object sender, EventArgs e)
    {
        if (errorLog == null)
        {
            // The exporter dialog is disposed when ShowDialog returns.
            using (var dialog = new ReportExporter(tallComponentsExceptions))
                dialog.ShowDialog();
        }
        else
            Utils.ProcessStart(errorLog);
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // Escape closes the form, and the key is still passed to the base for its own handling.
        if (keyData == Keys.Escape)
            Close();

        return base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
}
