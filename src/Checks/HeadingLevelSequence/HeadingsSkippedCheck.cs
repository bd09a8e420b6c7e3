/*
 * Walks structure elements in document order and flags a heading whose level is more than one
 * above the previous heading's level, while the first heading, a repeat, a lower level or a step
 * of one passes.
 */
using Checks;
using FENREZA.Matterhorn.Properties;
using ElementTypes;

namespace Checks.HeadingLevelSequence {
  internal class HeadingsSkippedCheck : PdfCheckBase {
    private int previousHeadingLevel;
    private bool isFirstHeading;

    public override void OnStructureElementStart(StructureElement a) {
      base.OnStructureElementStart(a);

      string tagRole = TagUtilsWrapper.GetHeadingType(a, PdfRoleMap);

      // Complies if role is null
      if (tagRole == null)
        return;

      // Drops the first character and parses the rest as an integer, so "H3" would give 3; a
      // remainder that is not a number throws here.
      int headingNo = System.Convert.ToInt32(tagRole.Substring(1), new System.Globalization.NumberFormatInfo());
      // Example: with previous level 2, a 4 fails because 4 > 2 and 4 - 1 != 2, while 3, 2 or 1
      // passes.
      if (isFirstHeading || headingNo <= this.previousHeadingLevel || (headingNo - 1) == this.previousHeadingLevel) {
        IssueCompleted();
      } else {
        IssueCompleted(a, Resources.CheckFailNoHeadingsSkipped);
      }

      // The level is stored even after a failure, so 2, 4, 5 flags only the 4.
      this.previousHeadingLevel = headingNo;
      isFirstHeading = false;
    }

    public override string Id {
      get {
        return "7.1-6";
      }
    }

    public override string Caption {
      get {
        return Resources.CheckSetCaptionNoHeadingsSkipped;
      }
    }

    public override uint UAWeight {
      get {
        return 3;
      }
    }

    public HeadingsSkippedCheck() {
      // Lets the first heading pass at any level, since previousHeadingLevel is still 0 at that
      // point.
      isFirstHeading = true;
    }
  }
}
