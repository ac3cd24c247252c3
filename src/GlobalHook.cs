/*
 * Base for system-wide low-level input hooks. Start registers HookCallback with SetWindowsHookEx,
 * and each callback asks the subclass's Read to decode the message into an action. That action is
 * posted to the synchronization context captured in Start, or run inline when there was none. The
 * hook is removed when the application exits.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace VolumeHelper
{
    /// <summary>
    /// 全局低级钩子：通过 user32 的 SetWindowsHookEx 接收整个系统的键盘或鼠标输入，
    /// 事件在调用 Start 的线程上引发。
    /// </summary>
    public abstract class GlobalHook
    {
        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);
        private readonly int _hookType;
        private HookProc _proc;                 //保持委托的引用，防止被回收
        private IntPtr _hook = IntPtr.Zero;
        private SynchronizationContext _context;

        protected GlobalHook(int hookType)
        {
            _hookType = hookType;
        }

        /// <summary>
        /// 安装钩子
        /// </summary>
        public void Start()
        {
            // Calling Start again while hooked does nothing, so only one hook and one exit handler
            // are registered.
            if (_hook != IntPtr.Zero)
                return;
            _context = SynchronizationContext.Current;
            _proc = HookCallback;
            _hook = SetWindowsHookEx(_hookType, _proc, Marshal.GetHINSTANCE(typeof(GlobalHook).Module), 0);
            System.Windows.Forms.Application.ApplicationExit += (sender, e) => UnhookWindowsHookEx(_hook);   //程序退出时卸下钩子
        }

        private IntPtr HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0)     //HC_ACTION
            {
                // Read runs inside the callback because lParam points to a structure that is valid
                // only during it, and the returned action carries the values already read.
                Action raise = Read(wParam.ToInt32(), lParam);
                if (raise != null)
                {
                    if (_context != null)
                        _context.Post(state => raise(), null);
                    else
                        raise();
                }
            }
            // Every message is passed on, including those with a negative nCode, so other hooks
            // still receive the input.
            return CallNextHookEx(_hook, nCode, wParam, lParam);
        }

        /// <summary>
        /// 读取钩子送来的消息和结构，返回引发相应事件的操作；无关的消息返回 null
        /// </summary>
        protected abstract Action Read(int message, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);
        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);
        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);
    }
}
