/*
 * Opens the settings window through the tray menu, drives its private controls by reflection, and
 * checks what it shows and what Save, Default and Close do to the settings, the registry and the
 * running program. Open closes any earlier window first and keeps the one the menu creates.
 * Dispose closes it, so no test leaves a window open for the next. Control reads a private field
 * of the form by name.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using VolumeHelper;
using Xunit;
using static App;

/// <summary>设置窗口，像从托盘菜单“快捷助手”打开的那样</summary>
[Collection("app")]
public class SettingFormTests : IDisposable
{
    SettingForm form;

    public SettingFormTests() { Reset(); }

    public void Dispose() { if (form != null) Ui(() => form.Close()); }

    SettingForm Open()
    {
        // Closing first makes the menu click build a fresh form, whose constructor loads the
        // current settings.
        if (form != null)
            Ui(() => form.Close());
        Click("快捷助手");
        // The window the menu creates is expected in Back.Mainform.
        return form = Ui(() => Back.Mainform);
    }

    T Control<T>(string name) { return Field<T>(form, name); }

    void Save() { Ui(() => Control<Button>("button_save").PerformClick()); }

    [Fact]
    public void Open_ShowsSavedSettings()
    {
        Settings.KeyVolumeStep = 7;
        Settings.Circumstance = 1;
        Settings.CapsLockShow_time = 9;
        // Save then Reload round-trips the values through user.config before the window reads
        // them.
        Settings.Save();
        Settings.Reload();
        Open();
        Assert.Equal(7, Control<Slider>("slider_KeyVolumeStep").Value);
        Assert.True(Control<RadioButton>("radioButton_publicroom").Checked);
        // 9 lies between 0 and 255, so ShowTime checks the timed button and puts 9 in the box.
        Assert.True(Control<RadioButton>("radioButton_capshowinS").Checked);
        Assert.Equal(9, Control<DevComponents.Editors.IntegerInput>("integerInput_capshowtime").Value);
        // Defaults after Reset: the volume-up hotkey text and the adapt-button label.
        Assert.Equal("Ctrl+Alt+Up", Control<TextBox>("textBox_VUP").Text);
        Assert.Equal("按住右键", Control<Label>("label_mouseAdaptbutton1").Text);
    }

    [Fact]
    public void Save_StoresSettings_BackStageActsOnThem_ReopenShowsThem()
    {
        Open();
        Ui(() =>
        {
            Control<Slider>("slider_KeyVolumeStep").Value = 9;
            Control<SwitchButton>("switchButton_AtuoShutdown").Value = true;
            Control<CheckBoxX>("checkBoxX_main_rb").Checked = true;
        });
        Save();
        // Reload rereads what the save button wrote.
        Settings.Reload();
        Assert.Equal(9, Settings.KeyVolumeStep);
        Assert.True(Settings.AtuoShutdown);
        // The rb check box is index 2 in LoadSettings' location-mode array.
        Assert.Equal(2, Settings.MainInfoFormLocationMode);
        Xdo("key ctrl+alt+Up");
        // With step 9, one hotkey press moves 0.5 to 0.59.
        Wait(() => Level(0.59f));
        Open();
        Assert.Equal(9, Control<Slider>("slider_KeyVolumeStep").Value);
        Assert.True(Control<SwitchButton>("switchButton_AtuoShutdown").Value);
    }

    [Fact]
    public void Default_ShowsAndSavesDefaults_CloseCloses()
    {
        Settings.KeyVolumeStep = 7;
        Settings.Save();
        Open();
        Ui(() => Control<Button>("button_default").PerformClick());
        // The Default button shows 4 although 7 is saved, and Reload shows 4 was stored as well.
        Assert.Equal(4, Control<Slider>("slider_KeyVolumeStep").Value);
        Settings.Reload();
        Assert.Equal(4, Settings.KeyVolumeStep);
        Ui(() => Control<Button>("button_close").PerformClick());
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void HotkeyAndMouseButtonCapture_AreShownAndSaved()
    {
        Open();
        // Raising OnKeyDown and OnMouseDown directly runs the controls' handlers as a real press
        // would.
        Ui(() => Call(Control<TextBox>("textBox_VUP"), "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Shift | Keys.F5)));
        Ui(() => Call(Control<Label>("label_mousemutobutton_1"), "OnMouseDown", new MouseEventArgs(MouseButtons.Middle, 1, 0, 0, 0)));
        Assert.Equal("Ctrl+Shift+F5", Control<TextBox>("textBox_VUP").Text);
        Assert.Equal("中键", Control<Label>("label_mousemutobutton_1").Text);
        Save();
        Settings.Reload();
        Assert.Equal(Keys.Control | Keys.Shift | Keys.F5, Settings.VUP_hotkey);
        Assert.Equal(MouseButtons.Middle, Settings.MouseMuteButton_1);
        Xdo("key ctrl+shift+F5");
        // The new hotkey works at once, using the default step 4, to reach 0.54.
        Wait(() => Level(0.54f));
    }

    [Fact]
    public void AutoStart_AddsAndRemovesRunValue()
    {
        // ?. yields null when the Run key is missing, and GetValue yields null when the value is
        // absent.
        Func<object> run = () => Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run")?.GetValue("音量快捷助手");
        Open();
        Ui(() => Control<SwitchButton>("switchButton_AutoStart").Value = true);
        Save();
        // Turning auto start on and saving stores the executable path under this name.
        Assert.Equal(SettingForm.exedir, run());
        Ui(() => Control<SwitchButton>("switchButton_AutoStart").Value = false);
        Save();
        Assert.Null(run());
    }

    [Fact]
    public void About_LinkHandsOnItsAddress_EmailIsCopied()
    {
        Open();
        LinkLabel link = Control<LinkLabel>("linkLabel1");
        Assert.StartsWith("http://", (string)link.Links[0].LinkData);
        //Mono 在 Linux 上打不开网址（Process.Start 抛出 Win32Exception），Windows 上打开浏览器
        Record.Exception(() => Ui(() => Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]))));
        Assert.True(link.Links[0].Visited);
        // A left click on label39 is expected to put an address on the clipboard.
        Ui(() => Call(Control<Label>("label39"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        Assert.Equal("author@mail.example", Ui(() => Clipboard.GetText()));
    }
}
