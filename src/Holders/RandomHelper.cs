using System;

internal static class RandomHelper
{
    internal static readonly Func<Random, double> oykC9zul9b3 = random => random.NextDouble();

    internal static double Kl346hY0AJi(Random random, Func<Random, double> call) => call(random);

    internal static readonly Func<object, double> Left = box => ((TallComponents.PDF.Rasterizer.Rectangle)box).Left;

    internal static readonly Func<object, double> Bottom = box => ((TallComponents.PDF.Rasterizer.Rectangle)box).Bottom;

    internal static double Invoke(object box, Func<object, double> call) => call(box);
}
