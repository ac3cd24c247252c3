/*
 * Event handlers for the settings window: they copy control state into the UserSetting and
 * scheduledtask stores, capture keyboard and mouse hotkeys, and handle a link and a label. The key
 * and mouse handlers write the chosen keys into the form's Set_VUP, Set_VDOWN, Set_MUTE and
 * mouse-button fields and into visible text. The save handler later copies those fields and texts
 * into the hotkey settings. Saving writes UserSetting first, then scheduledtask, each with its own
 * Save call, and ends by calling SetAutoRun. The default button reuses the whole save path right
 * after calling LoadSettings(false).
 */
using DevComponents.DotNetBar;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace VolumeHelper
{
    public partial class SettingForm : Form
    {
        /// <summary>
        /// Reads the controls and writes their values into UserSetting in memory. Nothing reaches
        /// disk until the Save call near the end, so an exception part way through leaves the
        /// stored file unchanged while the in-memory settings are partly updated.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            Properties.UserSetting.Default.AutoStart = switchButton_AutoStart.Value;
            Properties.UserSetting.Default.UseHotkey = switchButton_usehotkey.Value;
            // The hotkeys come from fields set by the KeyDown handlers, so a key not pressed in
            // this session saves whatever those fields already held.
            Properties.UserSetting.Default.VUP_hotkey = Set_VUP;
            Properties.UserSetting.Default.VDOWN_hotkey = Set_VDOWN;
            Properties.UserSetting.Default.MUTE_hotkey = Set_MUTE;
            Properties.UserSetting.Default.VUP_text = textBox_VUP.Text;
            Properties.UserSetting.Default.VDOWN_text = textBox_VDOWN.Text;
            Properties.UserSetting.Default.MUTE_txet = textBox_MUTE.Text;
            Properties.UserSetting.Default.KeyVolumeStep = slider_KeyVolumeStep.Value;
            Properties.UserSetting.Default.UseMouseControl = switchButton_usemousecontrol.Value;
            Properties.UserSetting.Default.MouseAdaptfirstbutton = MouseAdaptfirstbutton;
            Properties.UserSetting.Default.MouseMuteButton_1 = MouseMuteButton_1;
            Properties.UserSetting.Default.MouseMuteButton_2 = MouseMuteButton_2;
            Properties.UserSetting.Default.MouseVolumeStep = slider_MouseVolumeStep.Value;
            // Each radio group maps to codes 0 to 3 in button order. Every if is separate, so when
            // no button in a group is checked the previous stored value stays, and when several
            // are checked the last one wins.
            if (radioButton_XBUTTON1_NONE.Checked)
                Properties.UserSetting.Default.XButton1_Function = 0;
            if (radioButton_XBUTTON1_UP.Checked)
                Properties.UserSetting.Default.XButton1_Function = 1;
            if (radioButton_XBUTTON1_DOWN.Checked)
                Properties.UserSetting.Default.XButton1_Function = 2;
            if (radioButton_XBUTTON1_MUTE.Checked)
                Properties.UserSetting.Default.XButton1_Function = 3;
            if (radioButton_XBUTTON2_NONE.Checked)
                Properties.UserSetting.Default.XButton2_Function = 0;
            if (radioButton_XBUTTON2_UP.Checked)
                Properties.UserSetting.Default.XButton2_Function = 1;
            if (radioButton_XBUTTON2_DOWN.Checked)
                Properties.UserSetting.Default.XButton2_Function = 2;
            if (radioButton_XBUTTON2_MUTE.Checked)
                Properties.UserSetting.Default.XButton2_Function = 3;
            Properties.UserSetting.Default.MuteInpublicplace = switchButton_muteinsilentplace.Value;
            Properties.UserSetting.Default.PublicplaceVolumelimit = integerInput_publicvolumelimit.Value;
            // The circumstance choice follows the same pattern with codes 0, 1 or 2, and keeps its
            // old value when none is checked.
            if (radioButton_personalroom.Checked)
                Properties.UserSetting.Default.Circumstance = 0;
            if (radioButton_publicroom.Checked)
                Properties.UserSetting.Default.Circumstance = 1;
            if (radioButton_silentplace.Checked)
                Properties.UserSetting.Default.Circumstance = 2;
            Properties.UserSetting.Default.LowPowerWarnning = switchButton_LowPowerWarnning.Value;
            Properties.UserSetting.Default.LowPowerLevel = integerInput_lowpowerlevel.Value;
            Properties.UserSetting.Default.ShowPowerlineInfo = switchButton_ShowWhenPowerlinechanged.Value;
            Properties.UserSetting.Default.AtuoShutdown = switchButton_AtuoShutdown.Value;
            Properties.UserSetting.Default.ShutdownLevel = integerInput_shutdownlevel.Value;
            Properties.UserSetting.Default.TimeBeforeShutdowm = integerInput_CountdownSeconds.Value;
            Properties.UserSetting.Default.lowpower_frequence = integerInput_lowpower_frequence.Value;
            Properties.UserSetting.Default.ShowVolumeInfo = switchButton_showvol_hotkey.Value;
            Properties.UserSetting.Default.MainInfoFormTransparent = slider_maintransparent.Value;
            // SelectedItems[0] throws when nothing is selected in the list view. The empty catch
            // then leaves the stored style as it was.
            try
            {
                Properties.UserSetting.Default.MainInfoFrm_style = listView_MainInfoFrm_style.SelectedItems[0].Index;
            }
            catch { }

            // Each location check box stores a mode from 0 to 3 and a point. The point is computed
            // at save time from the primary screen and the current size of
            // BackStage.MainInfo_form, so it does not follow later size changes. On a 1920x1080
            // screen with a 300x100 form, modes 0 to 2 give (810, 490), (810, 940) and (1580,
            // 940). If several boxes are checked, the last one sets both values.
            if (checkBoxX_main_c.Checked)
            {
                Properties.UserSetting.Default.MainInfoFormLocationMode = 0;
                Properties.UserSetting.Default.MainInfoFormLocation = new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width - BackStage.MainInfo_form.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - BackStage.MainInfo_form.Height) / 2);
            }
            if (checkBoxX_main_b.Checked)
            {
                Properties.UserSetting.Default.MainInfoFormLocationMode = 1;
                Properties.UserSetting.Default.MainInfoFormLocation = new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width - BackStage.MainInfo_form.Width) / 2, Screen.PrimaryScreen.Bounds.Height - BackStage.MainInfo_form.Height - 40);
            }
            if (checkBoxX_main_rb.Checked)
            {
                Properties.UserSetting.Default.MainInfoFormLocationMode = 2;
                Properties.UserSetting.Default.MainInfoFormLocation = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Width - BackStage.MainInfo_form.Width - 40, Screen.PrimaryScreen.Bounds.Height - BackStage.MainInfo_form.Height - 40);
            }
            if (checkBoxX_main_custom.Checked)
            {
                Properties.UserSetting.Default.MainInfoFormLocationMode = 3;
                // The custom mode stores the typed X and Y as given, with no check against the
                // screen bounds.
                Properties.UserSetting.Default.MainInfoFormLocation = new System.Drawing.Point(integerInput_mainfrm_X.Value, integerInput_mainfrm_Y.Value);
            }

            // Each indicator choice stores 255, 0 or the value typed into its integer input. If no
            // button is checked, the old value is kept.
            if (radioButton_capshow.Checked) Properties.UserSetting.Default.CapsLockShow_time = 255;
            if (radioButton_capdontshow.Checked) Properties.UserSetting.Default.CapsLockShow_time = 0;
            if (radioButton_capshowinS.Checked) Properties.UserSetting.Default.CapsLockShow_time = integerInput_capshowtime.Value;
            if (radioButton_numshow.Checked) Properties.UserSetting.Default.NumLockShow_time = 255;
            if (radioButton_numdontshow.Checked) Properties.UserSetting.Default.NumLockShow_time = 0;
            if (radioButton_numshowinS.Checked) Properties.UserSetting.Default.NumLockShow_time = integerInput_numshowtime.Value;
            try
            {
                Properties.UserSetting.Default.KeyStateFrm_style = listView_KeyStateFrm_style.SelectedItems[0].Index;
            }
            catch { }
            // Uses the same layout rules as the main info form but with fixed sizes in place of a
            // live form. On a 1920x1080 screen, centre gives ((1920-94)/2, (1080-58)/2) = (913,
            // 511), bottom gives (913, 982) and bottom right gives (1780, 982).
            if (checkBoxX_key_c.Checked)
            {
                Properties.UserSetting.Default.KeystateFormLocationMode = 0;
                Properties.UserSetting.Default.KeystateFormLocation = new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width - 94) / 2, (Screen.PrimaryScreen.Bounds.Height - 58) / 2);
            }
            if (checkBoxX_key_b.Checked)
            {
                Properties.UserSetting.Default.KeystateFormLocationMode = 1;
                Properties.UserSetting.Default.KeystateFormLocation = new System.Drawing.Point((Screen.PrimaryScreen.Bounds.Width - 94) / 2, Screen.PrimaryScreen.Bounds.Height - 98);
            }
            if (checkBoxX_key_rb.Checked)
            {
                Properties.UserSetting.Default.KeystateFormLocationMode = 2;
                Properties.UserSetting.Default.KeystateFormLocation = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Width - 140, Screen.PrimaryScreen.Bounds.Height - 98);
            }
            if (checkBoxX_key_custom.Checked)
            {
                Properties.UserSetting.Default.KeystateFormLocationMode = 3;
                Properties.UserSetting.Default.KeystateFormLocation = new System.Drawing.Point(integerInput_keystate_X.Value, integerInput_keystate_Y.Value);
            }

            Properties.UserSetting.Default.KeyStateFormTransparent = slider_keystatetransparent.Value;
            // UserSetting is saved before any scheduled-task value is read, so a failure below
            // still leaves the user settings written.
            Properties.UserSetting.Default.Save();
            //scheduledtask任务计划部分
            Properties.scheduledtask.Default.ON_1 = switchButton_ON_1.Value;
            Properties.scheduledtask.Default.ON_2 = switchButton_ON_2.Value;
            Properties.scheduledtask.Default.ON_3 = switchButton_ON_3.Value;
            Properties.scheduledtask.Default.ON_4 = switchButton_ON_4.Value;
            Properties.scheduledtask.Default.T1 = dateTimePicker_T1.Value;
            Properties.scheduledtask.Default.T2 = dateTimePicker_T2.Value;
            Properties.scheduledtask.Default.T3 = dateTimePicker_T3.Value;
            Properties.scheduledtask.Default.T4 = dateTimePicker_T4.Value;
            // SelectedIndex is stored as it is, and it is -1 when the combo box has no selection.
            Properties.scheduledtask.Default.TASK1 = comboBox_TASK1.SelectedIndex;
            Properties.scheduledtask.Default.TASK2 = comboBox_TASK2.SelectedIndex;
            Properties.scheduledtask.Default.TASK3 = comboBox_TASK3.SelectedIndex;
            Properties.scheduledtask.Default.TASK4 = comboBox_TASK4.SelectedIndex;
            Properties.scheduledtask.Default.Save();

            // Auto-run is applied last from the switch state, using the fixed entry name and
            // SettingForm.exedir.
            SetAutoRun(switchButton_AutoStart.Value, "音量快捷助手", VolumeHelper.SettingForm.exedir);
        }

        /// <summary>
        /// Closes the window without touching either settings store.
        /// </summary>
        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Calls LoadSettings(false) and then runs the full save handler. Whatever the controls
        /// hold afterwards is written to both stores and auto-run is updated at once, with no
        /// confirmation step.
        /// </summary>
        private void button_default_Click(object sender, EventArgs e)
        {
            LoadSettings(false);
            button_save_Click(sender, e);
        }

        /// <summary>
        /// Prefixes always appear in Ctrl, Alt, Shift order, whatever order the keys were pressed
        /// in. When the pressed key is itself Ctrl, Shift or Alt (Keys.Menu), only the prefixes are
        /// shown, such as "Ctrl+Shift+", and hotkey keeps the value the new HotkeyInput starts
        /// with. Otherwise Ctrl+Alt+F5 shows "Ctrl+Alt+F5", and hotkey is KeyData, which is the key
        /// code combined with its modifier flags.
        /// </summary>
        public HotkeyInput inputhotkey_keydown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            HotkeyInput returnvalue = new HotkeyInput();
            if (e.KeyCode == System.Windows.Forms.Keys.ControlKey | e.KeyCode == System.Windows.Forms.Keys.ShiftKey | e.KeyCode == System.Windows.Forms.Keys.Menu)
                returnvalue.display = string.Format("{0}{1}{2}", e.Control ? "Ctrl+" : string.Empty, e.Alt ? "Alt+" : string.Empty, e.Shift ? "Shift+" : string.Empty);
            else
            {
                returnvalue.display = string.Format("{0}{1}{2}{3}", e.Control ? "Ctrl+" : string.Empty, e.Alt ? "Alt+" : string.Empty, e.Shift ? "Shift+" : string.Empty, e.KeyCode.ToString());
                returnvalue.hotkey = e.KeyData;
            }
            return returnvalue;
        }

        /// <summary>
        /// The helper is called twice with the same event arguments, so both calls agree. A
        /// modifier-only press therefore stores the starting hotkey value into Set_VUP while the
        /// text shows only the prefixes.
        /// </summary>
        private void textBox_VUP1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            textBox_VUP.Text = inputhotkey_keydown(sender, e).display;
            Set_VUP = inputhotkey_keydown(sender, e).hotkey;
        }

        /// <summary>
        /// Same as the volume-up handler, writing textBox_VDOWN and Set_VDOWN.
        /// </summary>
        private void textBox_VDOWN1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            textBox_VDOWN.Text = inputhotkey_keydown(sender, e).display;
            Set_VDOWN = inputhotkey_keydown(sender, e).hotkey;
        }

        /// <summary>
        /// Same as the volume-up handler, writing textBox_MUTE and Set_MUTE.
        /// </summary>
        private void textBox_MUTE1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            textBox_MUTE.Text = inputhotkey_keydown(sender, e).display;
            Set_MUTE = inputhotkey_keydown(sender, e).hotkey;
        }

        /// <summary>
        /// Chooses the display text by which label raised the event. The adapt label gets one set
        /// of wording, and either mute label gets a shorter set. Any other sender, or any button
        /// other than Left, Right, Middle, XButton1 and XButton2, returns an empty string.
        /// </summary>
        private string mousedown_setmousehotkey(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            string returnvalue = string.Empty;
            if (sender == label_mouseAdaptbutton1)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    returnvalue = "按住左键";
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    returnvalue = "按住右键";
                if (e.Button == System.Windows.Forms.MouseButtons.Middle)
                    returnvalue = "按住中键";
                if (e.Button == System.Windows.Forms.MouseButtons.XButton1)
                    returnvalue = "按住X键1";
                if (e.Button == System.Windows.Forms.MouseButtons.XButton2)
                    returnvalue = "按住X键2";
            }
            else
            {
                if (sender == label_mousemutobutton_1 | sender == label_mousemutobutton_2)
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                        returnvalue = "左键";
                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                        returnvalue = "右键";
                    if (e.Button == System.Windows.Forms.MouseButtons.Middle)
                        returnvalue = "中键";
                    if (e.Button == System.Windows.Forms.MouseButtons.XButton1)
                        returnvalue = "X键1";
                    if (e.Button == System.Windows.Forms.MouseButtons.XButton2)
                        returnvalue = "X键2";
                }
            }
            return returnvalue;
        }

        /// <summary>
        /// The text and the stored button are set independently. An unlisted button leaves the
        /// label empty but still stores e.Button into MouseAdaptfirstbutton.
        /// </summary>
        private void label_mouseAdaptbutton1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            label_mouseAdaptbutton1.Text = mousedown_setmousehotkey(sender, e);
            MouseAdaptfirstbutton = e.Button;
        }

        /// <summary>
        /// Same pairing of label text and stored button, here for the first mute button.
        /// </summary>
        private void label_mousemutobutton_1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            label_mousemutobutton_1.Text = mousedown_setmousehotkey(sender, e);
            MouseMuteButton_1 = e.Button;
        }
        /// <summary>
        /// Same pairing of label text and stored button, here for the second mute button.
        /// </summary>
        private void label_mousemutobutton_2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            label_mousemutobutton_2.Text = mousedown_setmousehotkey(sender, e);
            MouseMuteButton_2 = e.Button;
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            linkLabel1.Links[linkLabel1.Links.IndexOf(e.Link)].Visited = true;
            string target = e.Link.LinkData.ToString();
            if (target != null && target.StartsWith("http://"))
            {
                Process.Start(target);
            }
            else
                MessageBox.Show("Item clicked: " + target);
        }

        /// <summary>
        /// Puts a fixed string on the clipboard and shows a tooltip at (220, 80) relative to this
        /// form for 1000 milliseconds.
        /// </summary>
        private void label39_MouseClick(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Clipboard.SetDataObject("author@mail.example");
            toolTip1.Show("已复制到剪贴板", this, 220, 80, 1000);
        }

        /// <summary>
        /// Shows a hint tooltip at the same position and for the same duration as the click
        /// handler.
        /// </summary>
        private void label39_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("点击复制邮箱地址", this, 220, 80, 1000);
        }

        /// <summary>
        /// components is disposed only on an explicit Dispose call, not when disposing is false.
        /// The base Form always receives the call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
