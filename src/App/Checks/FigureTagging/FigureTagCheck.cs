using Checks.Structure.ContainerRoles;

namespace App.Checks.FigureTagging
{
    /// <summary>
    /// Behaviour comes entirely from the simple base check; this class supplies identity, caption
    /// and weight.
    /// </summary>
    class FigureTagCheck : SimpleCheckBase
    {
        // Role47 is the Figure: the roles follow the standard structure types' order (illustration Role47-49: Figure, Formula, Form), as RoleName.TOC (Role08) does.
        public FigureTagCheck() : base(App.Roles.RoleName.Role47, FENREZA.Matterhorn.Properties.Resources.CheckWarnFigureTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailFigureTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnFigureInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnFigureInappropriateUse) { }

        public override string Id => ResourceKeys.StringLookup.GetMessage(1626442651 ^ 1626528643);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionFigureTag;

        public override uint UAWeight => 2;
    }
}
