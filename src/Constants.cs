/*
 * Holds shared display colors, the node-link limit, variable-name format patterns, the run-mode
 * startup switch and file paths as static values.
 */
using System.Drawing;


namespace UECSLogicEditor
{
    public class Constants
    {
        /// <summary>
        /// Color is a struct, so these are static readonly rather than const.
        /// </summary>
        public static readonly Color FocusColor         = Color.Turquoise;
        public static readonly Color DropMarkerColor    = Color.DarkOrange;

        public static readonly Color LogicRunModeColor  = Color.Turquoise;
        public static readonly Color EditModeColor      = Color.Salmon;

        public static readonly Color DisableColor       = Color.FromArgb(170, 170, 180);
        
        public const int MAX_NODE_LINK  = 8;
        /// <summary>
        /// Each pattern is filled with string.Format, e.g. index 2 gives "in2" and "in2u".
        /// </summary>
        public const string INPUT_VAR_NAME  = "in{0}";
        public const string INPUT_AVAILABLE_VAR_NAME = "in{0}u";
        public const string OUTPUT_VAR_NAME = "out{0}";
        public const string PAST_OUTPUT_VAR_NAME = "out{0}p";
        /// <summary>
        /// For index 2 the output patterns give "out2", "out2p" and "out2pu", layering the "p" and
        /// "u" suffixes.
        /// </summary>
        public const string PAST_OUTPUT_AVAILABLE_VAR_NAME = "out{0}pu";

        public const string COUNT_VAR_NAME = "count";

        /// <summary>
        /// 	起動時引数（実行モードで起動させる）
        /// </summary>
        public const string RUN_SWITCH = "/s";

        /// <summary>
        /// Paths relative to the executable's folder.
        /// </summary>
        public const string HELP_PATH       = "Help\\index.html";
        public const string SETTING_FILE    = "AppSettings.xml";
        public const string DEVICE_SETTING_PATH     = "DeviceSettings.xml";
    }
}
