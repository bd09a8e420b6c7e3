using System;
using DevExpress.XtraWaitForm;

internal static class InstanceHolderEighteen
{
    internal static readonly Func<object, object> Alpha = target => ((ProgressPanel)target).Appearance;

    internal static readonly Func<object, object> Beta = target => ((ProgressPanel)target).AppearanceCaption;

    internal static readonly Func<object, object> Gamma = target => ((ProgressPanel)target).AppearanceDescription;

    internal static object Invoke(object target, Func<object, object> call) => call(target);
}
