using System;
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
            Application.Run(new BackStage());
        }
    }
}
