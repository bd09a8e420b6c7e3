// Stand-in for the DevExpress skin registration: skins only change how controls are painted, and
// the stand-in controls paint as plain Windows Forms controls, so there is nothing to register.
namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins()
        {
        }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register()
        {
        }
    }
}
