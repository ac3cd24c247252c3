/*
 * Decodes low-level mouse hook messages into MouseDown, MouseUp and MouseWheel events with screen
 * coordinates, while moves and other messages give no event.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VolumeHelper
{
    /// <summary>
    /// 全局鼠标钩子 (WH_MOUSE_LL)：按键按下、抬起和滚轮
    /// </summary>
    public class MouseHook : GlobalHook
    {
        private const int WM_MOUSEWHEEL = 0x20A;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseWheel;

        public MouseHook() : base(14) { }

        protected override Action Read(int message, IntPtr lParam)
        {
            //MSLLHOOKSTRUCT：pt.x, pt.y, mouseData（高字为滚轮量或 X 键号）
            int x = Marshal.ReadInt32(lParam), y = Marshal.ReadInt32(lParam, 4);
            // Shifting and then casting to short keeps the sign, so a backward wheel notch gives a
            // negative delta such as -120.
            short high = (short)(Marshal.ReadInt32(lParam, 8) >> 16);
            MouseButtons button;
            switch (message)
            {
                case 0x201: case 0x202: button = MouseButtons.Left; break;
                case 0x204: case 0x205: button = MouseButtons.Right; break;
                case 0x207: case 0x208: button = MouseButtons.Middle; break;
                // For X button messages the high word holds the button number: 1 is XButton1 and
                // any other value is XButton2.
                case 0x20B: case 0x20C: button = high == 1 ? MouseButtons.XButton1 : MouseButtons.XButton2; break;
                case WM_MOUSEWHEEL: button = MouseButtons.None; break;
                default: return null;
            }
            bool wheel = message == WM_MOUSEWHEEL;
            // Buttons report one click and no delta, while the wheel reports no button, zero
            // clicks and the signed delta.
            MouseEventArgs e = new MouseEventArgs(button, wheel ? 0 : 1, x, y, wheel ? high : 0);
            MouseEventHandler handler = wheel ? MouseWheel : (message == 0x201 || message == 0x204 || message == 0x207 || message == 0x20B) ? MouseDown : MouseUp;
            return () => handler?.Invoke(this, e);
        }
    }
}
