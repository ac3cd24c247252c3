/*
 * Shows a low-battery shutdown prompt that counts down on each timer tick. It closes itself once
 * BackStage.NeedShutdown turns false, and otherwise shuts Windows down through Dotask when the
 * count runs out or the now button is pressed.
 */
using System;
using System.Windows.Forms;

namespace VolumeHelper
{
    /// <summary>
    /// 低电量自动关机确认窗口：倒计时结束后关机，接通电源后自行关闭
    /// </summary>
    public partial class AutoshutdownCheck : Form
    {
        public static bool ASKLATTER = true;    //为 false 时本次运行不再询问
        private int _remain;

        public AutoshutdownCheck()
        {
            InitializeComponent();
            _remain = Properties.UserSetting.Default.TimeBeforeShutdowm;
            ShowRemain();
        }

        private void ShowRemain()
        {
            label_info.Text = string.Format("电池电量过低，{0} 秒后自动关机。\n接通电源可取消关机。", _remain);
        }

        private void timer_countdown_Tick(object sender, EventArgs e)
        {
            if (!BackStage.NeedShutdown)        //已接通电源
            {
                Close();
                return;
            }
            // The decrement happens before the test, so a setting of 30 reaches 0 and shuts down
            // on the 30th tick, while a setting of 0 or less shuts down on the first tick.
            if (--_remain > 0)
                ShowRemain();
            else
                button_now_Click(sender, e);
        }

        private void button_now_Click(object sender, EventArgs e)
        {
            timer_countdown.Stop();
            new Dotask().DoTask(0);
            Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            ASKLATTER = false;
            Close();
        }
    }
}
