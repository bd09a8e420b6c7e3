using System;
using System.Windows.Forms;

internal static class CursorSetter
{
    internal static readonly Action<object, Cursor> Instance = (target, cursor) => ((Control)target).Cursor = cursor;

    internal static void Invoke(object target, Cursor cursor, Action<object, Cursor> call) => call(target, cursor);
}
