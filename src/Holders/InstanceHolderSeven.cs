using System;
using System.Windows.Forms;

internal static class InstanceHolderSeven
{
    internal static readonly Action<Control.ControlCollection, Control> Primary = (controls, control) => controls.Add(control);

    internal static void Kl346hY0AJi(Control.ControlCollection controls, Control control, Action<Control.ControlCollection, Control> call) => call(controls, control);

    internal static void Invoke(Control.ControlCollection controls, Control control, Action<Control.ControlCollection, Control> call) => call(controls, control);
}
