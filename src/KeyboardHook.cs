/*
 * Turns low-level keyboard hook messages into KeyDown and KeyUp events whose KeyData combines the
 * virtual key with the Ctrl, Alt and Shift state tracked across messages.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VolumeHelper
{
    /// <summary>
    /// 全局键盘钩子 (WH_KEYBOARD_LL)：KeyData 为按键加上按住的 Ctrl/Alt/Shift
    /// </summary>
    public class KeyboardHook : GlobalHook
    {
        private const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
        private Keys _modifiers = Keys.None;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        public KeyboardHook() : base(13) { }

        protected override Action Read(int message, IntPtr lParam)
        {
            Keys key = (Keys)Marshal.ReadInt32(lParam);      //KBDLLHOOKSTRUCT.vkCode
            // WM_SYSKEYDOWN counts as a press so keys held with Alt are seen, and every other
            // message is treated as a release.
            bool down = message == WM_KEYDOWN || message == WM_SYSKEYDOWN;
            Keys modifier = Modifier(key);
            if (down)
                _modifiers |= modifier;
            else
                _modifiers &= ~modifier;
            // Pressing left Ctrl and then A gives LControlKey|Control and then A|Control, and
            // releasing Ctrl clears Control for later keys.
            KeyEventArgs e = new KeyEventArgs(key | _modifiers);
            KeyEventHandler handler = down ? KeyDown : KeyUp;
            return () => handler?.Invoke(this, e);
        }

        private static Keys Modifier(Keys key)
        {
            switch (key)
            {
                case Keys.ControlKey: case Keys.LControlKey: case Keys.RControlKey: return Keys.Control;
                case Keys.Menu: case Keys.LMenu: case Keys.RMenu: return Keys.Alt;
                case Keys.ShiftKey: case Keys.LShiftKey: case Keys.RShiftKey: return Keys.Shift;
                default: return Keys.None;
            }
        }
    }
}
