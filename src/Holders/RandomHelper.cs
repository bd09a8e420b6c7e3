using System;

internal static class RandomHelper
{
    internal static readonly Func<Random, double> oykC9zul9b3 = random => random.NextDouble();

    internal static double Kl346hY0AJi(Random random, Func<Random, double> call) => call(random);
}
