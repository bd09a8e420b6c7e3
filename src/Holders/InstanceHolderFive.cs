using System;
using System.Drawing;
using System.Windows.Forms;

internal static class InstanceHolderFive
{
    internal static readonly Action<object, Point> SetLocation = (target, location) => ((Control)target).Location = location;

    internal static void Invoke(object target, Point location, Action<object, Point> call) => call(target, location);
}
