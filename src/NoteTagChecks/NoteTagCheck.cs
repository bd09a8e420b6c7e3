#region Using directives

using FENREZA.Matterhorn.Properties;
using Checks.Simple;

#endregion

namespace NoteTagChecks
{
  /// <summary>
  /// This check declares only its identity and weight; any test logic comes from the simple check
  /// base.
  /// </summary>
  internal class NoteTagCheck:
    SimpleCheckBase
  {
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
