using System.Drawing;

namespace UECSLogicEditor.Util
{
    public static class ColorUtil
    {
        /// <summary>
        /// 色IDに対応する表示色を取得します
        /// </summary>
        public static Color GetNormalColor(ColorIDs id)
        {
            switch (id)
            {
                // FromArgb with three arguments sets alpha to 255, so every color is opaque.
                case ColorIDs.RED: return Color.FromArgb(240, 110, 110);
                case ColorIDs.PINK: return Color.FromArgb(245, 160, 200);
                case ColorIDs.SKY: return Color.FromArgb(135, 200, 240);
                case ColorIDs.BLUE: return Color.FromArgb(100, 140, 230);
                case ColorIDs.CYAN: return Color.FromArgb(100, 215, 215);
                case ColorIDs.LIME: return Color.FromArgb(180, 230, 100);
                case ColorIDs.YELLOW: return Color.FromArgb(245, 225, 90);
                case ColorIDs.GREEN: return Color.FromArgb(90, 180, 110);
                case ColorIDs.ORANGE: return Color.FromArgb(245, 165, 80);
                case ColorIDs.PURPLE: return Color.FromArgb(170, 130, 210);
                case ColorIDs.BROWN: return Color.FromArgb(175, 130, 95);
                case ColorIDs.CLAY: return Color.FromArgb(200, 180, 150);
                // Any ID without a case, including a value outside the enum, shows as Silver.
                default: return Color.Silver;
            }
        }
    }
}
