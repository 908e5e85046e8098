// Placeholder images (Resources\blank.png); the icon ids of devices and functions are looked up by name.
namespace UECSLogicEditor.Properties {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("UECSLogicEditor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap stop {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("stop")));
            }
        }

        internal static System.Drawing.Bitmap start {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("start")));
            }
        }

        internal static System.Drawing.Bitmap 検索 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("検索")));
            }
        }

        internal static System.Drawing.Bitmap 削除 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("削除")));
            }
        }

        internal static System.Drawing.Bitmap 追加2 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("追加2")));
            }
        }

        internal static System.Drawing.Bitmap 追加3 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("追加3")));
            }
        }

        internal static System.Drawing.Bitmap info32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("info32")));
            }
        }

        internal static System.Drawing.Bitmap IN {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IN")));
            }
        }

        internal static System.Drawing.Bitmap OUT {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("OUT")));
            }
        }

        internal static System.Drawing.Bitmap alert {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("alert")));
            }
        }
    }
}
