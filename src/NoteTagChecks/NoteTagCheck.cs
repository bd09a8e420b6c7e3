/*
 * Passes Role34 and four message resources to the shared simple check base, with the last two
 * resources the same. All the checking is done in the base class; this class only supplies the
 * role, the messages, the id, the caption and the weight.
 */
#region Using directives

using FENREZA.Matterhorn.Properties;
using Checks.Structure.ContainerRoles;

#endregion

namespace NoteTagChecks
{
  internal class NoteTagCheck:
    SimpleCheckBase
  {
    // Role34 is the note tag (NoteContainsLabelCheck, NoteTagHasIdCheck).
    public NoteTagCheck() : base(App.Roles.RoleName.Role34, Resources.CheckWarnNoteTagAsRoot, Resources.CheckFailNoteTagInvalidSyntax, Resources.CheckWarnNoteInappropriateUse, Resources.CheckWarnNoteInappropriateUse) { }

    #region Public methods

    public override string Id
    {
      get { return "2.10-4"; }
    }

    public override string Caption
    {
      get { return Resources.CheckCaptionNoteTag; }
    }

    public override uint UAWeight
    {
      get { return 2; }
    }

    #endregion
  }
}
