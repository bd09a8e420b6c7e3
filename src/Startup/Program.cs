using AccessibilityReports;
using eBoe319lm3P1xcbsXGc;
using System;
using System.Globalization;
using System.Threading;

namespace Startup
{
  internal static class ValueHolder
  {
    public static readonly Nullable<int> OptionalCount;

    [STAThread]
    private static void Main(string[] args)
    {
      // The handler is created once and cached in ExceptionHandlerCache, so repeated registration
      // reuses the same delegate.
      SelfHolder73.Kl346hY0AJi(ExceptionHandlerCache.UnhandledExceptionHandler ?? (ExceptionHandlerCache.UnhandledExceptionHandler = new ThreadExceptionEventHandler(Application_ThreadException)), SelfHolder73.Instance01);
      // A single argument is taken as a culture name and applied twice. An invalid name throws
      // here, because this path has no catch.
      if (args.Length == 1)
      {
        amtmhs4G6yTwms3srXww.Kl346hY0AJi(InstanceHolderTwentyTwo.Kl346hY0AJi(InstanceHolderTwentyTwo.Instance), new CultureInfo(args[0]), amtmhs4G6yTwms3srXww.f8L4GQBQB8N);
        amtmhs4G6yTwms3srXww.Kl346hY0AJi(InstanceHolderTwentyTwo.Kl346hY0AJi(InstanceHolderTwentyTwo.Instance), new CultureInfo(args[0]), amtmhs4G6yTwms3srXww.aI14GDYOpMD);
      }
      else
      {
        // Without exactly one argument the stored setting is read; a missing value keeps the
        // default culture, and an unknown culture name is ignored.
        string lang = BookmarkTree.Kl346hY0AJi(ResourceKeys.StringLookup.GetMessage(unchecked(-392512513 + 1865958121) ^ 1473441072), ResourceKeys.StringLookup.GetMessage(-107796436 ^ -107791360), null, BookmarkTree.Instance) as string;
        if (lang != null)
        {
          try
          {
            amtmhs4G6yTwms3srXww.Kl346hY0AJi(InstanceHolderTwentyTwo.Kl346hY0AJi(InstanceHolderTwentyTwo.Instance), new CultureInfo(lang), amtmhs4G6yTwms3srXww.f8L4GQBQB8N);
            amtmhs4G6yTwms3srXww.Kl346hY0AJi(InstanceHolderTwentyTwo.Kl346hY0AJi(InstanceHolderTwentyTwo.Instance), new CultureInfo(lang), amtmhs4G6yTwms3srXww.aI14GDYOpMD);
          }
          catch (CultureNotFoundException)
          {
          }
        }
      }
      PaymentMethod.Kl346hY0AJi(PaymentMethod.Cash);
      a40sZf4GYmIwSXDcw3wD.Kl346hY0AJi(false, a40sZf4GYmIwSXDcw3wD.C5X4GeAE4Rl);
      PaymentMethod.Kl346hY0AJi(PaymentMethod.Card);
      PaymentMethod.Kl346hY0AJi(PaymentMethod.Coupon);
      Receipt.Kl346hY0AJi(new ReportForm(), Receipt.Printed);
    }

    /// <summary>
    /// Reports the exception through a dialog built from the resource message, then continues.
    /// </summary>
    private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
      SelfHolder116.Kl346hY0AJi(new ReportExporter(WELRENIX.Properties.Resources.Application_UnhandledException, TCkWyc4GnQMy0uGjDbBX.Kl346hY0AJi(e, TCkWyc4GnQMy0uGjDbBX.FOH4A40I9PZ)), SelfHolder116.Instance01);
      PaymentMethod.Kl346hY0AJi(PaymentMethod.Voucher);
    }

    private static class ExceptionHandlerCache
    {
      public static ThreadExceptionEventHandler UnhandledExceptionHandler;
    }
  }
}
