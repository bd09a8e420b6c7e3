using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

internal static class CountryCode
{
    internal static readonly Action<object, string> Us = (target, value) => ((Control)target).Name = value;

    internal static readonly Action<object, string> Uk = (target, value) => ((Control)target).Name = value;

    internal static readonly Action<object, string> Kr = (target, value) => ((FileDialog)target).InitialDirectory = value;

    internal static readonly Action<object, string> Nl = (target, value) => ((FileDialog)target).FileName = value;

    internal static readonly Action<object, string> Se = (target, value) => ((System.Globalization.NumberFormatInfo)target).NumberGroupSeparator = value;

    internal static void Kl346hY0AJi(object target, string value, Action<object, string> call) => call(target, value);

    internal static readonly Action<object, string> De = (target, value) => ((TreeListColumn)target).FieldName = value;

    internal static readonly Action<object, string> Ca = (target, value) => ((TreeListColumn)target).Name = value;

    internal static void Invoke(object target, string value, Action<object, string> call) => call(target, value);
}
