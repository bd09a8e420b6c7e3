using Checks.Structure.ContainerRoles;

namespace App.Checks.FigureTagging
{
    /// <summary>
    /// Behaviour comes entirely from the simple base check; this class supplies identity, caption
    /// and weight.
    /// </summary>
    class FigureTagCheck : SimpleCheckBase
    {
        public override string Id => ResourceKeys.StringLookup.GetMessage(1626442651 ^ 1626528643);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionFigureTag;

        public override uint UAWeight => 2;
    }
}
