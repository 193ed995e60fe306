/*
 * Reports the modifier keys pressed now, through WPF's Keyboard, and tells whether a key may stand
 * as a hot key.
 */
using System.Windows.Input;

namespace ZentaNia.Core
{
    public static class KeyboardTools
    {
        public static bool IsShiftPressed
        {
            // A mask test, so Shift held together with Ctrl or Alt still counts.
            get { return (Keyboard.Modifiers & ModifierKeys.Shift) != 0; }
        }

        /// <summary>The modifier keys pressed now.</summary>
        public static ModifierKeys GetModifiers
        {
            get { return Keyboard.Modifiers; }
        }

        /// <summary>False for no key and for a modifier key pressed alone.</summary>
        public static bool IsValidHotkey(Key key)
        {
            switch (key)
            {
                // Any key other than these nine passes, including the main key of a combination.
                case Key.None:
                case Key.LeftShift:
                case Key.RightShift:
                case Key.LeftCtrl:
                case Key.RightCtrl:
                case Key.LeftAlt:
                case Key.RightAlt:
                case Key.LWin:
                case Key.RWin:
                    return false;
                default:
                    return true;
            }
        }
    }
}
