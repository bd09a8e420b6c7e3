using System;
using DevExpress.Utils;

internal static class OptionsAccessor
{
    internal static readonly Func<object, object> Instance = target => ((AppearanceObject)target).Options;

    internal static object Invoke(object target, Func<object, object> call) => call(target);
}
