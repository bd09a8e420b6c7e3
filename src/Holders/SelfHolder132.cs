using System;
using PdfReferences;

internal static class SelfHolder132
{
    /// <summary>
    /// The object number of an indirect reference (its id without the generation).
    /// </summary>
    internal static readonly Func<object, object> Instance02 = target => ((PdfReference)target).GetObjectNumber() >> 32;

    internal static object Kl346hY0AJi(object target, Func<object, object> call) => call(target);
}
