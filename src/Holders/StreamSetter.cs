using System;
using DevExpress.Utils;

internal static class StreamSetter
{
    internal static readonly Action<object, ImageCollectionStreamer> Instance = (target, stream) => ((ImageCollection)target).ImageStream = stream;

    internal static void Invoke(object target, ImageCollectionStreamer stream, Action<object, ImageCollectionStreamer> call) => call(target, stream);
}
