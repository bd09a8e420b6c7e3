using System.Linq;
using Checks;
using App.Roles;
using ElementTypes;

/// <summary>
/// Checks that the first heading in the document is an H1
/// </summary>
internal class FirstHeadingIsH1Check : PdfCheckBase
{

    /// <summary>
    /// Stays set for the lifetime of this check instance, so only the first heading is ever
    /// judged.
    /// </summary>
    private bool foundFirstHeading;

    public override void OnStructureElementStart(StructureElement element)
    {
        base.OnStructureElementStart(element);

        // did we find yet find a heading
        if (foundFirstHeading)
        {
            return;
        }

        // get the mapped type if it exists
        var structureElementType = TagUtilsWrapper.GetMappedType(element, this.PdfRoleMap);
        // check if it's a heading
        if (structureElementType == null || !RoleName.GetPrimaryRoles().Any(heading => heading.Matches(structureElementType)))
        {
            // Elements with no mapped type, and those that are no heading, are skipped without
            // setting the flag, so the next element still counts as a candidate.
            return;
        }

        // is this the first heading we encounter
        this.foundFirstHeading = true;

        // Success is recorded only when that first heading matches Role14; any other heading
        // level is reported as a failure.
        if (RoleName.Role14.Matches(structureElementType))
        {
            this.AddSuccess();
            return;
        }
        
        this.AddFail(element, FENREZA.Matterhorn.Properties.Resources.CheckFailFirstHeadingIsH1);
    }

    public override string Id => "6-2";
    public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionFirstHeadingIsH1;
    
    // Weight of this item in calculating the UA content value
    public override uint UAWeight => 2;
}
