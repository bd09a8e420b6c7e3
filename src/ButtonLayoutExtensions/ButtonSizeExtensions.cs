/*
 * Makes a group of DevExpress buttons equally wide by raising each button's minimum width to the
 * widest current width among them.
 */
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ButtonLayoutExtensions
{
  /// <summary>
  /// 使一组按钮宽度一致的扩展方法
  /// </summary>
  internal static class ButtonSizeExtensions
  {
        public static void MatchWidth(this BaseButton button, params BaseButton[] buttons)
        {
            List<BaseButton> baseButtonList = ((IEnumerable<BaseButton>)buttons).Append<BaseButton>(button).ToList<BaseButton>();
            int width = baseButtonList.Select<BaseButton, int>(b => b.Width).Max();
            // Height 0 leaves height unconstrained; widths 80, 120 and 95 all get a minimum of
            // 120.
            baseButtonList.ForEach(b => b.MinimumSize = new Size(width, 0));
        }
  }
}
