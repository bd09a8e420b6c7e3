using System;
using System.Drawing;
using System.Windows.Forms;

internal static class GraphicsGetter
{
    internal static readonly Func<object, Graphics> Instance = e => ((PaintEventArgs)e).Graphics;

    internal static Graphics Invoke(object e, Func<object, Graphics> call) => call(e);
}
