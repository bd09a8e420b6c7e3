using System;
using System.ComponentModel;
using System.Windows.Forms;

internal static class ComponentSetter
{
    internal static readonly Action<object> NGC46JnEV61 = target => ((ISupportInitialize)target).BeginInit();

    internal static readonly Action<object> BXl4QmUoQQo = target => ((ISupportInitialize)target).EndInit();

    internal static readonly Action<object> HSt4QAT1wbB = target => ((Control)target).SuspendLayout();

    internal static readonly Action<object> ec64QavNCw8 = target => ((Control)target).SuspendLayout();

    internal static readonly Action<object> py246fT9nqF = target => ((IDisposable)target).Dispose();

    internal static readonly Action<object> Instance = target => ((IDisposable)target).Dispose();

    internal static void Kl346hY0AJi(object target, Action<object> call) => call(target);

    internal static void Invoke(object target, Action<object> call) => call(target);
}
