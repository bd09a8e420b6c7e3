using System;
using System.Windows.Forms;

internal static class SymbolTable
{
    internal static readonly Action<ContainerControl, AutoScaleMode> Instance = (target, mode) => target.AutoScaleMode = mode;

    internal static void Kl346hY0AJi(ContainerControl target, AutoScaleMode mode, Action<ContainerControl, AutoScaleMode> call) => call(target, mode);

    internal static void Invoke(ContainerControl target, AutoScaleMode mode, Action<ContainerControl, AutoScaleMode> call) => call(target, mode);
}
