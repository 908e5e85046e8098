/*
 * Named colour identifiers numbered from zero, with SILVER pinned apart at 9999.
 */
using System.Windows.Forms;

namespace UECSLogicEditor.Util
{
    public enum ColorIDs
    {
        RED,
        PINK,
        SKY,
        BLUE,
        CYAN,
        LIME,
        YELLOW,
        GREEN,
        ORANGE,
        PURPLE,
        BROWN,
        CLAY,
        SILVER = 9999
    }
}
