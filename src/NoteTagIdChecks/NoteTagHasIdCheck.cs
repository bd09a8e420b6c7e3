/*
 * Fails each element handed to the visitor, which is built for Role34, if its ID is null or has
 * zero bytes, and passes it if the ID has at least one byte. The check tests only that an ID is
 * present; NoteTagUniqueIdCheck skips these same empty cases before it tests uniqueness.
 */
#region Using directives

using FENREZA.Matterhorn.Properties;
using Checks.Tagging;
using ElementTypes;

#endregion

namespace NoteTagIdChecks
{
  internal class NoteTagHasIdCheck:
    TagRoleVisitor
  {
    public NoteTagHasIdCheck(): base(App.Roles.RoleName.Role34)
    {
    }

    #region Private and Protected methods

    protected override void VisitStructureElement(StructureElement a)
    {
      // Read once so that the null test and the length test look at the same array.
      byte[] id = a.ID;

      if (id == null || id.Length == 0)
        ReportError(a, Resources.CheckFailNoteTagHasID);
      else
        MarkIteration();
    }

    #endregion

    #region Public methods

    public override string Id
    {
      get { return "11.3-2"; }
    }

    public override string Caption
    {
      get { return Resources.CheckCaptionNoteTagHasID; }
    }

    public override uint UAWeight
    {
      get { return 1; }
    }

    #endregion
  }
}
