using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;

internal static class OperatorTable
{
    internal static readonly Action<object, bool> Thirteenth = (target, value) => ((FormIconOptions)target).ShowIcon = value;

    internal static readonly Action<object, bool> Fifteenth = (target, value) => ((Form)target).MinimizeBox = value;

    internal static readonly Action<object, bool> Sixteenth = (target, value) => ((Form)target).ShowInTaskbar = value;

    internal static readonly Action<object, bool> Seventeenth = (target, value) => ((Control)target).ResumeLayout(value);

    internal static readonly Action<object, bool> Eighteenth = (target, value) => ((Control)target).ResumeLayout(value);

    internal static void Kl346hY0AJi(object target, bool value, Action<object, bool> call) => call(target, value);

    internal static readonly Action<object, bool> Sixth = (target, value) => ((AppearanceOptions)target).UseBackColor = value;

    internal static readonly Action<object, bool> Seventh = (target, value) => ((AppearanceOptions)target).UseFont = value;

    internal static void Invoke(object target, bool value, Action<object, bool> call) => call(target, value);
}
