/*
 * Runs as a hidden, borderless, topmost form that owns the tray icon and its menu, global mouse
 * and keyboard hooks, and the timers that drive everything else. Hook callbacks and menu clicks
 * change the default playback device through the shared static AudioDevice, then report the result
 * on the shared MainInfo_form. Most user choices live in Properties.UserSetting, and the toggle
 * handlers save them right away. The constructor must get AudioDevice before the designer code
 * runs, and Load then starts the hooks. The 500 ms tick hides the lock-key badges, polls battery
 * state and enforces the current environment's volume rules.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CoreAudioApi;

namespace VolumeHelper
{
    public partial class BackStage : Form
    {
        #region 窗体内使用的变量
        /// <summary>
        /// Set on mouse-down and cleared on mouse-up of the two configured mute buttons, so a press
        /// of one while the other is held can be detected as a chord.
        /// </summary>
        private bool _mouseMuteButton_1_Held = false;
        private bool _mouseMuteButton_2_Held = false;
        /// <summary>
        /// True while the configured first mouse button is down; the wheel handler only changes
        /// volume while it is set.
        /// </summary>
        private bool _mouseFirstButtonHeld = false;
        /// <summary>
        /// Moment the Caps Lock badge last became visible, restamped by its VisibleChanged handler;
        /// the timer compares against it to hide the badge. num_begin does the same for Num Lock.
        /// </summary>
        DateTime caps_begin = DateTime.Now;
        DateTime num_begin = DateTime.Now;
        /// <summary>
        /// Last polled battery state, read once at construction. The timer, the battery menu item
        /// and WndProc replace it, and WndProc compares new readings against it to detect a change
        /// of AC line state.
        /// </summary>
        public SystemPowerStatus Histor_PowerSataus = Win32PowerManager.GetSystemPowerStatus();
        #endregion
        #region 公共变量
        /// <summary>
        /// Static and shared by every handler here. It is assigned in the constructor, so it stays
        /// null until a BackStage has been built.
        /// </summary>
        public static CoreAudioApi.MMDevice AudioDevice;       //音频控制设备
        /// <summary>
        /// Created when the type is first used. Each display call below is wrapped in try/catch,
        /// and on any exception a new MainInfoForm replaces this one and the call is retried once;
        /// a second failure is not caught.
        /// </summary>
        public static MainInfoForm MainInfo_form = new MainInfoForm();
        /// <summary>
        /// Set while auto-shutdown is on and the battery is below ShutdownLevel on battery power,
        /// and cleared once that no longer holds. It is public static so other forms can read it.
        /// </summary>
        public static bool NeedShutdown = false;
        /// <summary>
        /// The low bit of GetKeyState is the toggle state, so this is true when Caps Lock is on.
        /// These two values are captured at type load and refreshed only on a Caps Lock or Num Lock
        /// key-up.
        /// </summary>
        public static bool Capslock = Convert.ToBoolean(1 & GetKeyState((int)Keys.Capital));
        public static bool Numlock = Convert.ToBoolean(1 & GetKeyState((int)Keys.NumLock));
        private MouseHook _mouseHook;
        private KeyboardHook _keyboardHook;
        public static AutoshutdownCheck AutoShutdowm_form;
        public Dotask DOTASK;
        public SettingForm Mainform; 
        #endregion
        #region PowerTest
        /// <summary>
        /// Passed by reference to the native call, which fills the fields by position. Field order
        /// and types must stay as they are.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SystemPowerStatus {
            public ACLineStatus ACLineStatus;
            public BatteryFlag BatteryFlag;
            public byte BatteryLifePercent;
            public byte Reserved1;
            public int BatteryLifeTime;
            public int BatteryFullLifeTime;
            /// <summary>
            /// Appended after the fields that mirror the native layout. The native call does not
            /// fill it.
            /// </summary>
            int batteryPercent;
            public int BatteryPercent { get { return batteryPercent; } set { batteryPercent = value; } }
        }
        public enum ACLineStatus : byte {
            Offline     = 0,    //未插入        
            Online      = 1,    //插入
            Unknown     = 255   //未知
        }
        /// <summary>
        /// Raw byte values reported by the system. The code passes them on as a plain byte to
        /// ShowPowerInformation.
        /// </summary>
        public enum BatteryFlag : byte {
            High                = 1,
            Low                 = 2,
            Critical            = 4,
            Charging            = 9,
            NoSystemBattery     = 128,
            Unknown             = 255
        }
        public static class Win32PowerManager
        {
            /// <summary>
            /// 读取当前系统电源状态信息
            /// </summary>
            [DllImport("Kernel32")]
            private static extern bool GetSystemPowerStatus(SystemPowerStatus sps);
            /// <summary>
            /// Allocates a fresh status object and lets the native call fill it in place. The
            /// call's bool result is not checked, so the caller always gets an object, even if the
            /// call fails.
            /// </summary>
            public static SystemPowerStatus GetSystemPowerStatus() {
                SystemPowerStatus t = new SystemPowerStatus();
                BackStage.Win32PowerManager.GetSystemPowerStatus(t);
                return t;
            }
        }
        #endregion
        /// <summary>
        /// The default multimedia render endpoint is fetched before InitializeComponent, so
        /// AudioDevice is set before any designer-wired event can use it.
        /// </summary>
        public BackStage() {
            MMDeviceEnumerator DevEnum = new MMDeviceEnumerator();
            AudioDevice = DevEnum.GetDefaultAudioEndpoint(EDataFlow.eRender, ERole.eMultimedia);   //实例化独立的音频控制设备
            InitializeComponent();
        }

        /// <summary>
        /// Fires for any button. The menu check marks are first synced from live state: mute comes
        /// from the device, and the hotkey and mouse flags come from settings.
        /// </summary>
        private void ICON_MouseClick(object sender, MouseEventArgs e)
        {
            静音ToolStripMenuItem.Checked = AudioDevice.AudioEndpointVolume.Mute;       //设置右键菜单中静音是否选定
            启用快捷键ToolStripMenuItem.Checked = Properties.UserSetting.Default.UseHotkey;    //设置右键菜单中启用快捷键是否选定
            启用鼠标控制ToolStripMenuItem.Checked = Properties.UserSetting.Default.UseMouseControl;    //设置右键菜单中启用鼠标控制是否选定
            // Re-running the matching environment handler sets the radio-style checks, and it also
            // saves the setting again on every click. Values other than 0, 1 and 2 leave the
            // checks as they are.
            switch (Properties.UserSetting.Default.Circumstance)
            {
                case 0:
                    私人空间ToolStripMenuItem_Click(sender, e);
                    break;
                case 1:
                    公共空间ToolStripMenuItem_Click(sender, e);
                    break;
                case 2:
                    肃静场合ToolStripMenuItem_Click(sender, e);
                    break;
                default: break;
            }
            // The menu is shown explicitly only on a right click, after the checks above are up to
            // date.
            if (e.Button == MouseButtons.Right)
                contextMenuStrip1.Show();       //显示右键菜单
        }

        private void ICON_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                快捷助手ToolStripMenuItem_Click(sender, e);            
        }
        /// <summary>
        /// Flips the device's mute directly. Because the item has CheckOnClick, its check mark
        /// toggles with it, and the next tray click resyncs it from the device.
        /// </summary>
        private void 静音ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AudioDevice.AudioEndpointVolume.Mute = !AudioDevice.AudioEndpointVolume.Mute;
        }
        /// <summary>
        /// Negates the stored flag, not the menu's Checked value. The two stay in line because
        /// ICON_MouseClick resyncs the check before the menu opens.
        /// </summary>
        private void 启用快捷键ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.UserSetting.Default.UseHotkey = !Properties.UserSetting.Default.UseHotkey;
            Properties.UserSetting.Default.Save();
        }
        private void 启用鼠标控制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.UserSetting.Default.UseMouseControl = !Properties.UserSetting.Default.UseMouseControl;
            Properties.UserSetting.Default.Save();
        }
        /// <summary>
        /// Handlers for the three environments: 0 is the one named for private space, 1 adds the
        /// public-place volume cap in VolumeUp and the timer, and 2 lets the timer force mute and
        /// makes the mute hotkey do nothing. Each one checks exactly one item and saves.
        /// </summary>
        private void 私人空间ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            私人空间ToolStripMenuItem.Checked = true;
            公共空间ToolStripMenuItem.Checked = false;
            肃静场合ToolStripMenuItem.Checked = false;
            Properties.UserSetting.Default.Circumstance = 0;
            Properties.UserSetting.Default.Save();
        }
        private void 公共空间ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            私人空间ToolStripMenuItem.Checked = false;
            公共空间ToolStripMenuItem.Checked = true;
            肃静场合ToolStripMenuItem.Checked = false;
            Properties.UserSetting.Default.Circumstance = 1;
            Properties.UserSetting.Default.Save();
         }
        private void 肃静场合ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            私人空间ToolStripMenuItem.Checked = false;
            公共空间ToolStripMenuItem.Checked = false;
            肃静场合ToolStripMenuItem.Checked = true;
            Properties.UserSetting.Default.Circumstance = 2;
            Properties.UserSetting.Default.Save();
        }
        /// <summary>
        /// Reads fresh battery status and stores it as the shared Histor_PowerSataus before
        /// displaying it.
        /// </summary>
        private void 显示电量信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Histor_PowerSataus = Win32PowerManager.GetSystemPowerStatus();
            try
            {
                MainInfo_form.ShowPowerInformation(Histor_PowerSataus.BatteryLifePercent, Histor_PowerSataus.ACLineStatus == ACLineStatus.Online, (byte)Histor_PowerSataus.BatteryFlag);
            }
            catch
            {
                MainInfo_form = new MainInfoForm();
                MainInfo_form.ShowPowerInformation(Histor_PowerSataus.BatteryLifePercent, Histor_PowerSataus.ACLineStatus == ACLineStatus.Online, (byte)Histor_PowerSataus.BatteryFlag);
            }
                // Called with 30 for battery information, where the volume displays pass 10.
                MainInfo_form.Disapear(30);
        }
        /// <summary>
        /// Keeps at most one settings window: a new one is built only when none exists or the last
        /// one was closed and disposed; otherwise the existing one is brought forward.
        /// </summary>
        private void 快捷助手ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Mainform == null || Mainform.IsDisposed)
            {
                Mainform = new SettingForm();
                Mainform.Show();
            }
            else
                Mainform.Activate();
        }
        /// <summary>
        /// Close and Dispose run first so this form's tray icon and hooks owner are released before
        /// the message loop is told to exit.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
            Application.Exit();
        }
        /// <summary>
        /// 加载时执行
        /// </summary>
        private void Backstage_Load(object sender, EventArgs e) {
            // Hooks are built and started before the handlers are attached. Events that arrive in
            // between reach no handler here.
            _mouseHook = new MouseHook();
            _keyboardHook = new KeyboardHook();
            //启动外部设备输入监测器，窗体加载时启用
            _mouseHook.Start();
            _keyboardHook.Start();
            //关联鼠标按下事件，调整音量/静音
            _mouseHook.MouseDown += new MouseEventHandler(_mouseHook_MouseDown);
            _mouseHook.MouseUp += new MouseEventHandler(_mouseHook_MouseUp);
            _mouseHook.MouseWheel += new MouseEventHandler(_mouseHook_MouseWheel);
            _keyboardHook.KeyDown += new KeyEventHandler(_keyboardHook_KeyDown);
            _keyboardHook.KeyUp += new KeyEventHandler(_keyboardHook_KeyUp);
        }

        /// <summary>
        /// Every key-up asks the info popup to go away. Errors from that call are swallowed, since
        /// the form may not exist yet or may be unusable.
        /// </summary>
        private void _keyboardHook_KeyUp(object sender, KeyEventArgs e)
        {
            try {
                MainInfo_form.Disapear(10);
            } catch { }
            // Key state is re-read on key-up, so GetKeyState already reflects the toggle this key
            // caused.
            if (e.KeyCode == Keys.Capital || e.KeyCode == Keys.NumLock) {
                Capslock = Convert.ToBoolean(1 & GetKeyState((int)Keys.Capital));
                Numlock = Convert.ToBoolean(1 & GetKeyState((int)Keys.NumLock));
                ShowKeyState(Capslock, Numlock, e);
            }
        }

        /// <summary>
        /// Three separate branches: custom hotkeys (volume up, down, mute) only when enabled, then
        /// the system volume keys and the mute media key, which are only reported, not acted on.
        /// </summary>
        private void _keyboardHook_KeyDown(object sender, KeyEventArgs e)
        {
            // Comparison uses KeyData, so a hotkey's modifiers must match exactly. For example, a
            // stored Ctrl+Up does not fire on a bare Up.
            if (Properties.UserSetting.Default.UseHotkey && (e.KeyData == Properties.UserSetting.Default.VUP_hotkey || e.KeyData == Properties.UserSetting.Default.VDOWN_hotkey || e.KeyData == Properties.UserSetting.Default.MUTE_hotkey) )  
            {
                if (e.KeyData == Properties.UserSetting.Default.VUP_hotkey)                                    //按下音量增加热键时
                {
                        VolumeUp(Properties.UserSetting.Default.KeyVolumeStep);
                }
                if (e.KeyData == Properties.UserSetting.Default.VDOWN_hotkey)                                   //按下音量降低热键时
                {
                        VolumeDown(Properties.UserSetting.Default.KeyVolumeStep);
                }
                // In environment 2 the mute hotkey does nothing, but the current state is still
                // shown below.
                if (e.KeyData == Properties.UserSetting.Default.MUTE_hotkey)                                  //按下静音热键时
                { if(Properties.UserSetting.Default.Circumstance != 2)
                    AudioDevice.AudioEndpointVolume.Mute = !AudioDevice.AudioEndpointVolume.Mute;
                }
                try {
                    MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, AudioDevice.AudioEndpointVolume.Mute);
                }
                catch
                {
                    MainInfo_form = new MainInfoForm();
                    MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, AudioDevice.AudioEndpointVolume.Mute);
                }
            }
            // The system handles these keys itself; this only shows the resulting level when
            // ShowVolumeInfo is on.
            if (e.KeyCode == Keys.VolumeUp || e.KeyCode == Keys.VolumeDown)
            {
                if (Properties.UserSetting.Default.ShowVolumeInfo)
                {
                    try
                    {
                        MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, AudioDevice.AudioEndpointVolume.Mute);
                    }
                    catch
                    {
                        MainInfo_form = new MainInfoForm();
                        MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, AudioDevice.AudioEndpointVolume.Mute);
                    }
                    MainInfo_form.Disapear(10);
                }
            }
            if (e.KeyCode == Keys.VolumeMute)
            {
                if (Properties.UserSetting.Default.ShowVolumeInfo)
                {
                    try
                    {
                        // Shows the opposite of the current mute flag, the state expected once the
                        // mute key takes effect, because nothing in this handler changes mute.
                        MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, !AudioDevice.AudioEndpointVolume.Mute);
                    }
                    catch
                    {
                        MainInfo_form = new MainInfoForm();
                        MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, !AudioDevice.AudioEndpointVolume.Mute);
                    }
                    MainInfo_form.Disapear(10);
                }
            }
        }

        /// <summary>
        /// Held flags are updated before the checks below, so a second button press sees the first
        /// as already held.
        /// </summary>
        private void _mouseHook_MouseDown(object sender, MouseEventArgs e) {
            //监测面板鼠标第一控制键按下事件
            if (e.Button == Properties.UserSetting.Default.MouseAdaptfirstbutton)
                _mouseFirstButtonHeld = true;
            //监测面板鼠标静音控制键1按下事件
            if (e.Button == Properties.UserSetting.Default.MouseMuteButton_1)
                _mouseMuteButton_1_Held = true;
            //监测面板鼠标静音按键按下
            if (e.Button == Properties.UserSetting.Default.MouseMuteButton_2)
                _mouseMuteButton_2_Held = true;
            // Fires on the press that completes the chord in either order. For example, holding
            // MouseMuteButton_1 and then pressing MouseMuteButton_2 toggles mute once; releasing
            // and pressing 2 again toggles it back.
            if (Properties.UserSetting.Default.UseMouseControl && ((_mouseMuteButton_1_Held && e.Button == Properties.UserSetting.Default.MouseMuteButton_2) || (_mouseMuteButton_2_Held && (e.Button == Properties.UserSetting.Default.MouseMuteButton_1))))       //按下静音按钮
            {
                AudioDevice.AudioEndpointVolume.Mute = !AudioDevice.AudioEndpointVolume.Mute;
                try
                {
                    MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, AudioDevice.AudioEndpointVolume.Mute);
                }
                catch
                {
                    MainInfo_form = new MainInfoForm();
                    MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, AudioDevice.AudioEndpointVolume.Mute);
                }
                MainInfo_form.Disapear(10);
            }
            //按下处于缺省态的鼠标侧键1
            if (Properties.UserSetting.Default.UseMouseControl && e.Button == MouseButtons.XButton1 && Properties.UserSetting.Default.XButton1_Function != 0)
            {
                // Function codes: 0 disables the side-button branch (filtered above), 1 raises, 2
                // lowers and 3 toggles mute. Any other value changes nothing but still shows the
                // volume.
                switch (Properties.UserSetting.Default.XButton1_Function)
                {
                    case 1: VolumeUp(Properties.UserSetting.Default.MouseVolumeStep); break;
                    case 2: VolumeDown(Properties.UserSetting.Default.MouseVolumeStep); break;
                    case 3: AudioDevice.AudioEndpointVolume.Mute = !AudioDevice.AudioEndpointVolume.Mute; break;
                }
                try
                {
                    MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, AudioDevice.AudioEndpointVolume.Mute);
                }
                catch
                {
                    MainInfo_form = new MainInfoForm();
                    MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, AudioDevice.AudioEndpointVolume.Mute);
                }
                MainInfo_form.Disapear(10);
            }
            //按下处于缺省态的鼠标侧键2
            if (Properties.UserSetting.Default.UseMouseControl && e.Button == MouseButtons.XButton2 && Properties.UserSetting.Default.XButton2_Function != 0)
            {
                switch (Properties.UserSetting.Default.XButton2_Function)
                {
                    case 1: VolumeUp(Properties.UserSetting.Default.MouseVolumeStep); break;
                    case 2: VolumeDown(Properties.UserSetting.Default.MouseVolumeStep); break;
                    case 3: AudioDevice.AudioEndpointVolume.Mute = !AudioDevice.AudioEndpointVolume.Mute; break;
                }
                try
                {
                    MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, AudioDevice.AudioEndpointVolume.Mute);
                }
                catch
                {
                    MainInfo_form = new MainInfoForm();
                    MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, AudioDevice.AudioEndpointVolume.Mute);
                }
                MainInfo_form.Disapear(10);
            }
        }
        /// <summary>
        /// Clears only the flags whose configured button matches. If one button is set as both
        /// first button and mute button, both flags drop together.
        /// </summary>
        private void _mouseHook_MouseUp(object sender, MouseEventArgs e) {
            //监测面板鼠标第一控制键抬起事件
            if (e.Button == Properties.UserSetting.Default.MouseAdaptfirstbutton)
                _mouseFirstButtonHeld = false;
            //监测面板鼠标静音控制键1抬起事件
            if (e.Button == Properties.UserSetting.Default.MouseMuteButton_1)
                _mouseMuteButton_1_Held = false;
            //监测面板鼠标静音按键抬起事件
            if (e.Button == Properties.UserSetting.Default.MouseMuteButton_2)
                _mouseMuteButton_2_Held = false;
        }

        /// <summary>
        /// Wheel changes volume only while the configured first button is held and mouse control is
        /// enabled.
        /// </summary>
        private void _mouseHook_MouseWheel(object sender, MouseEventArgs e)
        {
            if (Properties.UserSetting.Default.UseMouseControl && _mouseFirstButtonHeld)
            {
                // A Delta of zero takes the else branch and lowers the volume.
                if (e.Delta > 0)                     //滚轮向上
                    VolumeUp(Properties.UserSetting.Default.MouseVolumeStep);
                else                                   //滚轮向下
                    VolumeDown( Properties.UserSetting.Default.MouseVolumeStep);
                try
                {
                    MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, AudioDevice.AudioEndpointVolume.Mute);
                }
                catch
                {
                    MainInfo_form = new MainInfoForm();
                    MainInfo_form.ShowVolumeInformation(AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100, AudioDevice.AudioEndpointVolume.Mute);
                }
                MainInfo_form.Disapear(10);
            }
        }
        /// <summary>
        /// Step is in percent, and the scalar volume runs from 0 to 1.
        /// </summary>
        public void VolumeUp(int Step)
        {
            // Environment 1 caps volume at PublicplaceVolumelimit percent. For example, a limit of
            // 50 gives 0.5.
            float limit = 1f;
            if(Properties.UserSetting.Default.Circumstance == 1)
                limit = Properties.UserSetting.Default.PublicplaceVolumelimit / 100f;
            // Clamps to the cap rather than stepping. For example, 0.45 plus step 10 gives 0.55,
            // which is at least 0.5, so the volume becomes 0.5. A level already above the cap is
            // also pulled down to it.
            if (AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar + 0.01f * Step >= limit)                                //最大音量调整
                AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar = limit;
            else
                AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar += 0.01f * Step;
        }
        public void VolumeDown(int Step)
        {
            // Clamps at zero. For example, 0.03 minus step 5 gives −0.02, so the volume is set to
            // 0 instead.
            if (AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar - 0.01f * Step <= 0)                                   //最小音量调整
                AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar = 0;
            else
                AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar -= 0.01f * Step;

        }
        /// <summary>
        /// Called from key-up with the fresh toggle states. e decides which badge's visibility may
        /// change.
        /// </summary>
        public void ShowKeyState(bool capslock, bool numlock, KeyEventArgs e) {
            // Places the Num Lock badge 5 px right of the Caps Lock badge, because the Caps image,
            // and so its AutoSize width, may differ by style.
            pictureBox_numlock.Location = new System.Drawing.Point(pictureBox_capslcok.Location.X + pictureBox_capslcok.Width + 5, 2);
            Location = Properties.UserSetting.Default.KeystateFormLocation;
            // The setting is a transparency percent. For example, 30 gives an opacity of 0.7.
            Opacity = 1 - Properties.UserSetting.Default.KeyStateFormTransparent / 100.0;
            // Styles 0 to 2 pick matching image sets. Any other value keeps whatever images are
            // already shown.
            switch(Properties.UserSetting.Default.KeyStateFrm_style) {
                case 0:
                    pictureBox_capslcok.Image = Properties.Resources.CapsLock_0;
                    pictureBox_numlock.Image = Properties.Resources.NumLock_0;
                    break;
                case 1:
                    pictureBox_capslcok.Image = Properties.Resources.CapsLock_1;
                    pictureBox_numlock.Image = Properties.Resources.NumLock_1;
                    break;
                case 2:
                    pictureBox_capslcok.Image = Properties.Resources.CapsLock_2;
                    pictureBox_numlock.Image = Properties.Resources.NumLock_2;
                    break;
                default:break;
            }
            // With both locks off there is nothing to show, so both badges and the form are
            // hidden.
            if (!capslock && !numlock) {
                pictureBox_capslcok.Visible = false;
                pictureBox_numlock.Visible = false;
                this.Hide();
            }
            else {
            // Only the badge for the pressed key changes. A show time of 0 converts to false and
            // keeps that badge hidden. Turning a lock off hides its badge while the other lock
            // stays on.
            if (e.KeyCode == Keys.Capital) {
                    pictureBox_capslcok.Visible = (capslock && Convert.ToBoolean(Properties.UserSetting.Default.CapsLockShow_time));
            }
            else if (e.KeyCode == Keys.NumLock) {
                    pictureBox_numlock.Visible = (numlock && Convert.ToBoolean(Properties.UserSetting.Default.NumLockShow_time));
                }
            // Shows the form through the Win32 call instead of Form.Show.
            ShowWindow(this.Handle, 4); 
            }

        }
        /// <summary>
        /// 外部库函数调用
        /// </summary>
        #region DLLImpaort
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        /// <summary>
        /// Used as GetKeyState(vk) &amp; 1 to read a key's toggle bit.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetKeyState")]
        public static extern int GetKeyState(int VKey);
        /// <summary>
        /// Called with −1 for both sizes to trim the process working set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(int hProcess, int dwMinimumWorkingSetSize, int dwMaxmumWorkingSetSize);

        #endregion

        /// <summary>
        /// 定时释放内存
        /// </summary>
        #region MemoruRelease
        private void timer_releaseMM_Tick(object sender, EventArgs e)
        {
            // A show time of 255 disables the timeout. Otherwise the badge hides once that many
            // seconds have passed since it became visible. For example, with 3 a badge shown at
            // 10:00:00 hides on the first tick at or after 10:00:03.
            if (Properties.UserSetting.Default.CapsLockShow_time < 255)
            {
                TimeSpan spent = DateTime.Now - caps_begin;
                if (spent.TotalSeconds >= Properties.UserSetting.Default.CapsLockShow_time)
                {
                    pictureBox_capslcok.Visible = false;
                }
            }
            if (Properties.UserSetting.Default.NumLockShow_time < 255)
            {
                TimeSpan spent = DateTime.Now - num_begin;
                if (spent.TotalSeconds >= Properties.UserSetting.Default.NumLockShow_time)
                {
                    pictureBox_numlock.Visible = false;
                }

            }
            // When neither badge is visible the whole form hides as well.
            if (!pictureBox_capslcok.Visible && !pictureBox_numlock.Visible) {
                pictureBox_capslcok.Visible = false;
                pictureBox_numlock.Visible = false;
                this.Hide();
            }
            //每5秒清理一次内存
            if (DateTime.Now.Second % 5 == 0)
                //释放进程空间内存
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle.ToInt32(), -1, -1);
            // Battery status is re-polled on each tick only when one of the battery features is
            // on. Otherwise the checks below use the last stored reading.
            if (Properties.UserSetting.Default.AtuoShutdown || Properties.UserSetting.Default.LowPowerWarnning) {
                Histor_PowerSataus = Win32PowerManager.GetSystemPowerStatus();
            }
            // Warns only on battery power and below LowPowerLevel. timer_powerwarning works as a
            // cooldown: while it is enabled no new warning appears, and its first tick disables it
            // again.
            if (Histor_PowerSataus.BatteryLifePercent < Properties.UserSetting.Default.LowPowerLevel &&
                Properties.UserSetting.Default.LowPowerWarnning && Histor_PowerSataus.ACLineStatus == ACLineStatus.Offline) {
                if (!timer_powerwarning.Enabled) {
                    timer_powerwarning.Enabled = true;
                    // The setting is in minutes. For example, 5 gives 300000 ms before another
                    // warning is allowed.
                    timer_powerwarning.Interval = Properties.UserSetting.Default.lowpower_frequence * 60000;
                    try {
                        MainInfo_form.ShowPowerInformation(Histor_PowerSataus.BatteryLifePercent, false, (byte)BatteryFlag.Low);
                        MainInfo_form.Disapear(30);
                    } catch {
                        MainInfo_form = new MainInfoForm();
                        MainInfo_form.ShowPowerInformation(Histor_PowerSataus.BatteryLifePercent, false, (byte)BatteryFlag.Low);
                        MainInfo_form.Disapear(30);
                    }
                }
            }
            // The shutdown check needs its own setting even though the low-power poll above may
            // have been enabled by the warning setting alone.
            if (Properties.UserSetting.Default.AtuoShutdown) {
                if (Histor_PowerSataus.BatteryLifePercent < Properties.UserSetting.Default.ShutdownLevel && Histor_PowerSataus.ACLineStatus == ACLineStatus.Offline) {
                    NeedShutdown = true;
                    // The confirmation form opens only when AutoshutdownCheck.ASKLATTER is true,
                    // and only one instance is kept, reopened after disposal.
                    if (AutoshutdownCheck.ASKLATTER)
                        if (AutoShutdowm_form == null || AutoShutdowm_form.IsDisposed) {
                            AutoShutdowm_form = new AutoshutdownCheck();
                            AutoShutdowm_form.Show();
                        }
                } else
                    NeedShutdown = false;
            }
            // Environment 2 with MuteInpublicplace enforces mute on every tick, undoing any unmute
            // within about half a second.
            if (Properties.UserSetting.Default.Circumstance == 2 && Properties.UserSetting.Default.MuteInpublicplace) {         //如果当前为肃静场合
                if (!AudioDevice.AudioEndpointVolume.Mute)
                    AudioDevice.AudioEndpointVolume.Mute = true;
            }
            // Environment 1 pulls any volume above the cap back down to it, whatever changed it.
            if (Properties.UserSetting.Default.Circumstance == 1 && AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar > Properties.UserSetting.Default.PublicplaceVolumelimit/100f) {
                AudioDevice.AudioEndpointVolume.MasterVolumeLevelScalar = Properties.UserSetting.Default.PublicplaceVolumelimit / 100f;
            }
            DateTime Datetime_tick = DateTime.Now;
            // The match is on the formatted strings, so the current time and the scheduled time
            // must agree in everything the default format shows, date included.
            if (Properties.scheduledtask.Default.ON_1 && Datetime_tick.ToString() == Properties.scheduledtask.Default.T1.ToString() ) {
                DoTask(sender, e, Properties.scheduledtask.Default.TASK1);
            }
            if (Properties.scheduledtask.Default.ON_2 && Datetime_tick.ToString() == Properties.scheduledtask.Default.T2.ToString()) {
                DoTask(sender, e, Properties.scheduledtask.Default.TASK2);
            }
            if (Properties.scheduledtask.Default.ON_3 && Datetime_tick.ToString() == Properties.scheduledtask.Default.T3.ToString()) {
                DoTask(sender, e, Properties.scheduledtask.Default.TASK3);
            }
            if (Properties.scheduledtask.Default.ON_4 && Datetime_tick.ToString() == Properties.scheduledtask.Default.T4.ToString()) {
                DoTask(sender, e, Properties.scheduledtask.Default.TASK4);
            }
        }
        /// <summary>
        /// Codes 0 to 2 pass through to a new Dotask. Codes 3 to 5 switch environment to 0, 1 or 2
        /// through the same handlers the menu uses, which also saves the setting. Other codes do
        /// nothing.
        /// </summary>
        private void DoTask(object sender, EventArgs e, int i) {
            switch (i) {
                case 0: {
                        DOTASK = new Dotask();
                        DOTASK.DoTask(0);
                        break;
                    }
                case 1: {
                        DOTASK = new Dotask();
                        DOTASK.DoTask(1);
                        break;
                    }
                case 2: {
                        DOTASK = new Dotask();
                        DOTASK.DoTask(2);
                        break;
                    }
                case 3: {
                        私人空间ToolStripMenuItem_Click(sender, e);
                        break;
                    }
                case 4: {
                        公共空间ToolStripMenuItem_Click(sender, e);
                        break;
                    }
                case 5: {
                        肃静场合ToolStripMenuItem_Click(sender, e);
                        break;
                    }
            }
        }

        #endregion
                /// <summary>
                /// Restamps the start time each time the badge becomes visible, so the timer's
                /// timeout counts from the latest show.
                /// </summary>
                private void pictureBox_capslcok_VisibleChanged(object sender, EventArgs e) {
            if (pictureBox_capslcok.Visible) {
                caps_begin = DateTime.Now;
            }
        }

        private void pictureBox_numlock_VisibleChanged(object sender, EventArgs e) {
            if (pictureBox_numlock.Visible) {
                num_begin = DateTime.Now;
            }
        }

        /// <summary>
        /// Ends the low-power warning cooldown after one interval, so the next low-battery tick can
        /// warn again.
        /// </summary>
        private void timer_powerwarning_Tick(object sender, EventArgs e) {
            timer_powerwarning.Enabled = false;
        }
        /// <summary>
        /// Win32 power broadcast message and its two event codes that WndProc handles.
        /// </summary>
        private const int WM_POWERBROADCAST = 0x0218;
        private const int PBT_APMBATTERYLOW = 0X9;
        private const int PBT_APMPOWERSTATUSCHANGE = 0XA;
        /// <summary>
        /// Hides the form as soon as it first appears, so the program starts in the tray only and
        /// the form is shown later only for lock-key badges.
        /// </summary>
        private void BackStage_Shown(object sender, EventArgs e) {
            this.Hide();
        }
        /// <summary>
        /// Power broadcasts arrive through this form's window procedure. Every message, handled or
        /// not, still goes on to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m) {
            if (m.Msg == WM_POWERBROADCAST) {
                switch (m.WParam.ToInt32()) {
                    // Shows information only when the AC line state differs from the last stored
                    // reading, such as a charger being plugged in or pulled out. Battery
                    // percentage changes alone show nothing.
                    case PBT_APMPOWERSTATUSCHANGE: {
                            if (Properties.UserSetting.Default.ShowPowerlineInfo) {
                                SystemPowerStatus t = Win32PowerManager.GetSystemPowerStatus();
                                if (t.ACLineStatus != Histor_PowerSataus.ACLineStatus) {
                                    try {
                                        MainInfo_form.ShowPowerInformation(t.BatteryLifePercent, t.ACLineStatus == ACLineStatus.Online, (byte)t.BatteryFlag);
                                    }
                                    catch {
                                        MainInfo_form = new MainInfoForm();
                                        MainInfo_form.ShowPowerInformation(t.BatteryLifePercent, t.ACLineStatus == ACLineStatus.Online, (byte)t.BatteryFlag);
                                    }
                                }
                                // Stored only when ShowPowerlineInfo is on. With that setting off,
                                // this message leaves Histor_PowerSataus unchanged.
                                Histor_PowerSataus = t;
                            }
                            break;
                        }
                    // Shows the system's own low-battery event, separately from the timer's
                    // threshold-based warning and without its cooldown.
                    case PBT_APMBATTERYLOW: {
                            if (Properties.UserSetting.Default.LowPowerWarnning) {
                                SystemPowerStatus t = Win32PowerManager.GetSystemPowerStatus();
                                try {
                                    MainInfo_form.ShowPowerInformation(t.BatteryLifePercent, t.ACLineStatus == ACLineStatus.Online, (byte)t.BatteryFlag);
                                } catch {
                                    MainInfo_form = new MainInfoForm();
                                    MainInfo_form.ShowPowerInformation(t.BatteryLifePercent, t.ACLineStatus == ACLineStatus.Online, (byte)t.BatteryFlag);
                                }
                                Histor_PowerSataus = t;
                            }
                            break;
                        }
                    default: break;
                }
            }
            base.WndProc(ref m);

        }

    }
    
}
