using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

internal static class ComponentSetter
{
    internal static readonly Action<object> NGC46JnEV61 = target => ((ISupportInitialize)target).BeginInit();

    internal static readonly Action<object> BXl4QmUoQQo = target => ((ISupportInitialize)target).EndInit();

    internal static readonly Action<object> HSt4QAT1wbB = target => ((Control)target).SuspendLayout();

    internal static readonly Action<object> ec64QavNCw8 = target => ((Control)target).SuspendLayout();

    internal static readonly Action<object> py246fT9nqF = target => ((IDisposable)target).Dispose();

    internal static readonly Action<object> Instance = target => ((IDisposable)target).Dispose();

    internal static void Kl346hY0AJi(object target, Action<object> call) => call(target);

    internal static readonly Action<object> First = target => ((ISupportInitialize)target).BeginInit();

    internal static readonly Action<object> Second = target => ((Control)target).SuspendLayout();

    internal static readonly Action<object> Third = target => ((Control)target).SuspendLayout();

    internal static readonly Action<object> Fourth = target => ((ISupportInitialize)target).EndInit();

    internal static readonly Action<object> MakeEmpty = target => ((Region)target).MakeEmpty();

    internal static readonly Action<object> DisposeItem = target => ((IDisposable)target).Dispose();

    internal static readonly Action<object> ShowControl = target => ((Control)target).Show();

    internal static void Invoke(object target, Action<object> call) => call(target);
}
