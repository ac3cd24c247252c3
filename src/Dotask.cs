/*
 * Maps a task number to a shutdown.exe call: 0 shuts down and 1 restarts with no delay, 2
 * hibernates, and any other number does nothing.
 */
using System.Diagnostics;

namespace VolumeHelper
{
    /// <summary>
    /// 执行计划任务中的关机、重启、休眠（通过 Windows 的 shutdown.exe）
    /// </summary>
    public class Dotask
    {
        public void DoTask(int task)
        {
            switch (task)
            {
                case 0: Shutdown("/s /t 0"); break;     //关机
                case 1: Shutdown("/r /t 0"); break;     //重启
                case 2: Shutdown("/h"); break;          //休眠
            }
        }

        private static void Shutdown(string arguments)
        {
            // The process is started without the shell and with no console window.
            Process.Start(new ProcessStartInfo("shutdown.exe", arguments) { UseShellExecute = false, CreateNoWindow = true });
        }
    }
}
