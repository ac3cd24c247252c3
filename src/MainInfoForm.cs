/*
 * Fills the label with volume or battery text, then ShowInformation styles, positions and shows
 * the window from user settings. Disapear arms a countdown that timer_disapear ticks down until
 * the window closes. ShowInformation stops that timer, so Disapear must be called after each Show
 * call, or the window stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VolumeHelper
{
    /// <summary>
    /// 屏幕信息窗口：显示音量或电量，不抢焦点，到时自动关闭
    /// </summary>
    public partial class MainInfoForm : Form
    {
        //每种样式的背景色和文字颜色，与设置窗口的样式列表一一对应
        private static readonly Color[,] Styles = {
            { Color.FromArgb(40, 40, 40), Color.White },
            { Color.WhiteSmoke, Color.Black },
            { Color.SteelBlue, Color.White } };
        private int _remain = -1;       //距离关闭还有多少个 0.1 秒

        public MainInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true keeps the window from taking focus when Show() is called.
        /// </summary>
        protected override bool ShowWithoutActivation { get { return true; } }

        /// <summary>
        /// 显示音量（百分比）和是否静音
        /// </summary>
        public void ShowVolumeInformation(float percent, bool mute)
        {
            label_info.Text = string.Format("音量 {0:0}%{1}", percent, mute ? "  静音" : string.Empty);
            ShowInformation((int)Math.Round(percent));
        }

        /// <summary>
        /// 显示电池电量、是否接通电源，电量低（2）或严重不足（4）时提醒
        /// </summary>
        public void ShowPowerInformation(byte percent, bool online, byte batteryFlag)
        {
            label_info.Text = string.Format("{0}  电量 {1}{2}", online ? "已接通电源" : "使用电池",
                percent == 255 ? "未知" : percent + "%",
                batteryFlag == (byte)BackStage.BatteryFlag.Low || batteryFlag == (byte)BackStage.BatteryFlag.Critical ? "\n电量低，请接通电源" : string.Empty);
            // A percent of 255 is shown as unknown and leaves the bar at 0.
            ShowInformation(percent == 255 ? 0 : percent);
        }

        /// <summary>
        /// n 个 0.1 秒后关闭窗口，每次调用重新计时
        /// </summary>
        public void Disapear(int n)
        {
            _remain = n;
            timer_disapear.Start();
        }

        private void ShowInformation(int level)
        {
            // Clamps the saved style index to the rows of Styles: 5 gives row 2 and -1 gives row
            // 0.
            int style = Math.Max(0, Math.Min(Styles.GetLength(0) - 1, Properties.UserSetting.Default.MainInfoFrm_style));
            BackColor = Styles[style, 0];
            label_info.ForeColor = Styles[style, 1];
            progressBar_level.Value = Math.Max(0, Math.Min(100, level));
            Location = Properties.UserSetting.Default.MainInfoFormLocation;
            // A setting of 30 gives an opacity of 1 - 0.3 = 0.7.
            Opacity = 1 - Properties.UserSetting.Default.MainInfoFormTransparent / 100.0;
            // Stops any countdown still running, so the window stays shown until Disapear is
            // called again.
            timer_disapear.Stop();
            Show();
        }

        private void timer_disapear_Tick(object sender, EventArgs e)
        {
            // The decrement comes first, so n = 30 closes the window on the 30th tick, and any n
            // of 1 or less closes it on the first tick.
            if (--_remain <= 0)
            {
                timer_disapear.Stop();
                Close();
            }
        }
    }
}
