using System;
using System.Windows.Forms;

internal static class InstanceHolderThirtyFour
{
    internal static readonly Func<Cursor> Primary = () => Cursors.WaitCursor;

    internal static readonly Func<Cursor> Secondary = () => Cursors.Default;

    internal static Cursor Invoke(Func<Cursor> call) => call();
}
