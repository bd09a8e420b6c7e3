using System;
using System.Globalization;
using System.Threading;

namespace eBoe319lm3P1xcbsXGc
{
    internal static class amtmhs4G6yTwms3srXww
    {
        internal static readonly Action<Thread, CultureInfo> f8L4GQBQB8N = (thread, culture) => thread.CurrentCulture = culture;
        internal static readonly Action<Thread, CultureInfo> aI14GDYOpMD = (thread, culture) => thread.CurrentUICulture = culture;

        internal static void Kl346hY0AJi(Thread thread, CultureInfo culture, Action<Thread, CultureInfo> call) => call(thread, culture);
    }
}
