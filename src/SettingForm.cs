/*
 * Fills the settings window's controls with either the saved settings or their defaults, and
 * writes or removes the per-user Run registry value. The constructor calls LoadSettings(true)
 * after InitializeComponent, so every control exists before values are pushed into it.
 * LoadSettings reads each value from one of two settings stores through Setting, which returns
 * either the stored value or the property's default. Several stored integers are indexes that
 * choose which radio button, check box or list item is selected. HotkeyInput carries a hotkey
 * together with the text shown for it.
 */
using DevComponents.Editors;
using Microsoft.Win32;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace VolumeHelper
{
    public partial class SettingForm : Form
    {
        /// <summary>
        /// Full path of the running executable, set once when the class is first used; the
        /// auto-start test expects the Run value to equal it.
        /// </summary>
        public static string exedir = Application.ExecutablePath;      //程序所在路径，用于开机自启动
        /// <summary>
        /// The volume-up, volume-down and mute keys are kept here as Keys values, while the text
        /// boxes hold only their display text.
        /// </summary>
        private Keys Set_VUP, Set_VDOWN, Set_MUTE;
        /// <summary>
        /// The adapt button and the two mute buttons; LoadSettings turns each of them back into
        /// label text.
        /// </summary>
        private MouseButtons MouseAdaptfirstbutton, MouseMuteButton_1, MouseMuteButton_2;

        public SettingForm()
        {
            InitializeComponent();
            linkLabel1.Links[0].LinkData = "http://volumehelper.example/";
            // Passing true shows the stored values; the Default button path passes false to show
            // the defaults instead.
            LoadSettings(true);
        }

        /// <summary>
        /// 把设置显示到控件上：true 为已保存的设置，false 为默认设置
        /// </summary>
        public void LoadSettings(bool saved)
        {
            // U reads from the user settings and S from the scheduled-task settings. Each one
            // unboxes the stored object, so a setting whose stored type differs from T throws
            // InvalidCastException.
            T U<T>(string name) => (T)Setting(Properties.UserSetting.Default, name, saved);
            T S<T>(string name) => (T)Setting(Properties.scheduledtask.Default, name, saved);
            switchButton_AutoStart.Value = U<bool>("AutoStart");
            switchButton_usehotkey.Value = U<bool>("UseHotkey");
            Set_VUP = U<Keys>("VUP_hotkey");
            Set_VDOWN = U<Keys>("VDOWN_hotkey");
            Set_MUTE = U<Keys>("MUTE_hotkey");
            textBox_VUP.Text = U<string>("VUP_text");
            textBox_VDOWN.Text = U<string>("VDOWN_text");
            textBox_MUTE.Text = U<string>("MUTE_txet");
            slider_KeyVolumeStep.Value = U<int>("KeyVolumeStep");
            switchButton_usemousecontrol.Value = U<bool>("UseMouseControl");
            MouseAdaptfirstbutton = U<MouseButtons>("MouseAdaptfirstbutton");
            MouseMuteButton_1 = U<MouseButtons>("MouseMuteButton_1");
            MouseMuteButton_2 = U<MouseButtons>("MouseMuteButton_2");
            // The saved button is wrapped in a MouseEventArgs and passed to
            // mousedown_setmousehotkey, and the string it returns becomes the label text. With
            // default settings the tests expect "按住右键" here.
            label_mouseAdaptbutton1.Text = mousedown_setmousehotkey(label_mouseAdaptbutton1, new MouseEventArgs(MouseAdaptfirstbutton, 1, 0, 0, 0));
            label_mousemutobutton_1.Text = mousedown_setmousehotkey(label_mousemutobutton_1, new MouseEventArgs(MouseMuteButton_1, 1, 0, 0, 0));
            label_mousemutobutton_2.Text = mousedown_setmousehotkey(label_mousemutobutton_2, new MouseEventArgs(MouseMuteButton_2, 1, 0, 0, 0));
            slider_MouseVolumeStep.Value = U<int>("MouseVolumeStep");
            // The stored integer indexes the array in button order: 0 none, 1 up, 2 down, 3 mute.
            // A value outside 0 to 3 throws IndexOutOfRangeException.
            new[] { radioButton_XBUTTON1_NONE, radioButton_XBUTTON1_UP, radioButton_XBUTTON1_DOWN, radioButton_XBUTTON1_MUTE }[U<int>("XButton1_Function")].Checked = true;
            new[] { radioButton_XBUTTON2_NONE, radioButton_XBUTTON2_UP, radioButton_XBUTTON2_DOWN, radioButton_XBUTTON2_MUTE }[U<int>("XButton2_Function")].Checked = true;
            switchButton_muteinsilentplace.Value = U<bool>("MuteInpublicplace");
            integerInput_publicvolumelimit.Value = U<int>("PublicplaceVolumelimit");
            // 0, 1 and 2 select personal room, public room and silent place. A stored 1 checks
            // radioButton_publicroom, as the open test expects.
            new[] { radioButton_personalroom, radioButton_publicroom, radioButton_silentplace }[U<int>("Circumstance")].Checked = true;
            switchButton_LowPowerWarnning.Value = U<bool>("LowPowerWarnning");
            integerInput_lowpowerlevel.Value = U<int>("LowPowerLevel");
            switchButton_ShowWhenPowerlinechanged.Value = U<bool>("ShowPowerlineInfo");
            switchButton_AtuoShutdown.Value = U<bool>("AtuoShutdown");
            integerInput_shutdownlevel.Value = U<int>("ShutdownLevel");
            integerInput_CountdownSeconds.Value = U<int>("TimeBeforeShutdowm");
            integerInput_lowpower_frequence.Value = U<int>("lowpower_frequence");
            switchButton_showvol_hotkey.Value = U<bool>("ShowVolumeInfo");
            slider_maintransparent.Value = U<int>("MainInfoFormTransparent");
            // The stored style is an item index. An index past the list's items throws
            // ArgumentOutOfRangeException.
            listView_MainInfoFrm_style.Items[U<int>("MainInfoFrm_style")].Selected = true;
            new[] { checkBoxX_main_c, checkBoxX_main_b, checkBoxX_main_rb, checkBoxX_main_custom }[U<int>("MainInfoFormLocationMode")].Checked = true;
            // The stored Point is read once for each coordinate. The IntegerInput setter clamps
            // each coordinate to the box's range.
            integerInput_mainfrm_X.Value = U<Point>("MainInfoFormLocation").X;
            integerInput_mainfrm_Y.Value = U<Point>("MainInfoFormLocation").Y;
            // One stored number is spread over three radio buttons and an input box.
            ShowTime(U<int>("CapsLockShow_time"), radioButton_capshow, radioButton_capdontshow, radioButton_capshowinS, integerInput_capshowtime);
            ShowTime(U<int>("NumLockShow_time"), radioButton_numshow, radioButton_numdontshow, radioButton_numshowinS, integerInput_numshowtime);
            listView_KeyStateFrm_style.Items[U<int>("KeyStateFrm_style")].Selected = true;
            new[] { checkBoxX_key_c, checkBoxX_key_b, checkBoxX_key_rb, checkBoxX_key_custom }[U<int>("KeystateFormLocationMode")].Checked = true;
            integerInput_keystate_X.Value = U<Point>("KeystateFormLocation").X;
            integerInput_keystate_Y.Value = U<Point>("KeystateFormLocation").Y;
            slider_keystatetransparent.Value = U<int>("KeyStateFormTransparent");
            //scheduledtask任务计划部分
            switchButton_ON_1.Value = S<bool>("ON_1");
            switchButton_ON_2.Value = S<bool>("ON_2");
            switchButton_ON_3.Value = S<bool>("ON_3");
            switchButton_ON_4.Value = S<bool>("ON_4");
            // The scheduled times are DateTime values that go straight into the pickers.
            dateTimePicker_T1.Value = S<System.DateTime>("T1");
            dateTimePicker_T2.Value = S<System.DateTime>("T2");
            dateTimePicker_T3.Value = S<System.DateTime>("T3");
            dateTimePicker_T4.Value = S<System.DateTime>("T4");
            // A task is stored as a combo box index. A value outside the items, other than -1,
            // makes SelectedIndex throw ArgumentOutOfRangeException.
            comboBox_TASK1.SelectedIndex = S<int>("TASK1");
            comboBox_TASK2.SelectedIndex = S<int>("TASK2");
            comboBox_TASK3.SelectedIndex = S<int>("TASK3");
            comboBox_TASK4.SelectedIndex = S<int>("TASK4");
        }

        //已保存的值，或由默认值字符串得到的值
        private static object Setting(ApplicationSettingsBase settings, string name, bool saved)
        {
            // When saved is true, the indexer returns the current value, whether stored or
            // default. When it is false, a fresh SettingsPropertyValue deserialises the property's
            // DefaultValue without touching the store. For example, with 7 saved, false yields 4
            // for KeyVolumeStep, as the default test expects.
            return saved ? settings[name] : new SettingsPropertyValue(settings.Properties[name]).PropertyValue;
        }

        //显示时间：255 一直显示，0 不显示，其余为显示的秒数
        private static void ShowTime(int seconds, RadioButton always, RadioButton never, RadioButton inSeconds, IntegerInput input)
        {
            // For values 0 to 255, exactly one button ends up checked. 255 checks always, 0 checks
            // never, and 9 checks inSeconds and puts 9 into the box. Values below 0 or above 255
            // leave all three unchecked.
            always.Checked = seconds == 255;
            never.Checked = seconds == 0;
            inSeconds.Checked = seconds > 0 && seconds < 255;
            // The box is changed only for timed values, so for 0 or 255 it keeps its previous
            // number.
            if (inSeconds.Checked)
                input.Value = seconds;
        }

        /// <summary>
        /// 设置或取消开机自动启动（HKCU\Software\Microsoft\Windows\CurrentVersion\Run）
        /// </summary>
        public static void SetAutoRun(bool on, string name, string path)
        {
            // CreateSubKey opens the key, creating it if it is missing. The using block releases
            // the key handle even if setting or deleting the value throws.
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
            {
                if (on)
                    run.SetValue(name, path);
                else
                    run.DeleteValue(name, false);
            }
        }
    }

    /// <summary>
    /// 热键输入框的结果：显示的文字和热键
    /// </summary>
    public class HotkeyInput
    {
        /// <summary>
        /// Text shown in the hotkey box, such as "Ctrl+Shift+F5".
        /// </summary>
        public string display;
        /// <summary>
        /// The key together with its modifier flags, as stored in the settings.
        /// </summary>
        public Keys hotkey;
    }
}
