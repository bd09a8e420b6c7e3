using System;
using System.Windows.Forms;

internal static class PaymentMethod
{
    internal static readonly Action Cash = Application.EnableVisualStyles;
    internal static readonly Action Card = DevExpress.Skins.SkinManager.EnableFormSkins;
    internal static readonly Action Coupon = DevExpress.UserSkins.BonusSkins.Register;
    internal static readonly Action Voucher = Application.DoEvents;
    internal static readonly Action Points = Application.Restart;

    internal static void Kl346hY0AJi(Action call) => call();
}
