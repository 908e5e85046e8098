// Stand-in for WPF's PresentationCore, which Mono lacks: only System.Windows.Input.Keyboard.Modifiers,
// read from the Windows Forms modifier keys. ModifierKeys comes from Mono's WindowsBase.
using System.Windows.Forms;

namespace System.Windows.Input
{
    public static class Keyboard
    {
        public static ModifierKeys Modifiers
        {
            get
            {
                var keys = Control.ModifierKeys;
                var modifiers = ModifierKeys.None;
                if ((keys & Keys.Alt) != 0) modifiers |= ModifierKeys.Alt;
                if ((keys & Keys.Control) != 0) modifiers |= ModifierKeys.Control;
                if ((keys & Keys.Shift) != 0) modifiers |= ModifierKeys.Shift;
                return modifiers;
            }
        }
    }
}
