/*
 * Converts the ID of each visited element to an ASCII string and fails an element whose string was
 * already seen. The first element with a given ID passes and stores the string. The list lives as
 * long as the instance, so IDs from every element this instance visits are compared with each
 * other.
 */
#region Using directives

using System;
using System.Collections.Generic;
using FENREZA.Matterhorn.Properties;
using Checks.Tagging;
using ElementTypes;
using System.Text;

#endregion

namespace NoteTagUniqueIdChecks
{
  internal class NoteTagUniqueIdCheck:
    TagRoleVisitor
  {
    public NoteTagUniqueIdCheck(): base(App.Roles.RoleName.Role34)
    {
    }

    #region Private fields

    /// <summary>
    /// Searched linearly by Contains; a duplicate is never added, so each string appears once.
    /// </summary>
    private readonly List<String> ids = new List<String>();

    #endregion

    #region Private and Protected methods

    protected override void VisitStructureElement(StructureElement a)
    {
      byte[] id = a.ID;

      // Missing or empty IDs neither pass nor fail here; NoteTagHasIdCheck reports them.
      if (id == null || id.Length <= 0)
        return;

      // ASCII decoding turns each byte above 0x7F into '?', so two IDs that differ only in such
      // bytes compare equal.
      var str = Encoding.ASCII.GetString(id);

      // For example, IDs "n1", "n2", "n1" give pass, pass, fail; the later duplicate is reported,
      // not the first one.
      if (ids.Contains(str))
        ReportError(a, Resources.CheckFailNoteTagHasUniqueID);
      else
      {
        ids.Add(str);
        MarkIteration();
      }
    }

    #endregion

    #region Public methods

    public override string Id
    {
      get { return "11.3-3"; }
    }

    public override string Caption
    {
      get { return Resources.CheckCaptionNoteTagHasUniqueID; }
    }

    public override uint UAWeight
    {
      get { return 1; }
    }

    #endregion
  }
}
