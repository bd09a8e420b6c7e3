using System;
using System.Windows.Forms;

internal static class InstanceHolderTwentyOne
{
    internal static readonly Func<object, int> Alpha = target => ((string)target).Length;

    internal static readonly Func<object, int> Nu = target => ((string)target).Length;

    internal static readonly Func<object, int> Xi = target => ((Uri)target).Port;

    internal static readonly Func<object, int> Omicron = target => ((UriBuilder)target).Port;

    internal static readonly Func<object, int> Pi = target => ((System.Text.StringBuilder)target).Length;

    internal static int Invoke(object target, Func<object, int> call) => call(target);

    internal static readonly Func<object, int> Theta = target => ((Control)target).Width;

    internal static readonly Func<object, int> Height = target => ((Control)target).Height;
}
