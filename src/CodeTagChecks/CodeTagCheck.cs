using Checks.Structure.ContainerRoles;

namespace CodeTagChecks
{
    /// <summary>
    /// Declares only identity and weight; all evaluation comes from SimpleCheckBase.
    /// </summary>
    class CodeTagCheck : SimpleCheckBase
    {
        public override string Id
        {
            get
            {
                return "7.21.7-1";
            }
        }

        public override string Caption
        {
            get
            {
                return FENREZA.Matterhorn.Properties.Resources.CheckCaptionCodeTag;
            }
        }

        public override uint UAWeight
        {
            get
            {
                return 2;
            }
        }
    }
}
