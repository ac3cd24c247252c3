/*
 * Starts the application with the hidden BackStage form as its main window, and disposes that
 * form's private ICON notify icon, read by reflection, when the form is disposed.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace VolumeHelper
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：隐藏的 BackStage 窗体带着托盘图标运行。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            BackStage backStage = new BackStage();
            //Mono 的 NotifyIcon(IContainer) 不加入 components，不随窗体释放，退出后才终结时会出错：随窗体释放它
            backStage.Disposed += (sender, e) =>
                ((NotifyIcon)typeof(BackStage).GetField("ICON", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(backStage)).Dispose();
            Application.Run(backStage);
        }
    }
}
