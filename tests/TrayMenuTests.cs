/*
 * These xUnit tests drive the running tray app through its notify icon's context menu and check
 * the volume endpoint, saved settings and forms that each click should change. Tests in the "app"
 * collection share one app instance, and xUnit does not run tests of one collection in parallel.
 * The constructor calls Reset before every test. The exit test sits in its own collection because
 * it ends the UI thread and disposes the shared instance.
 */
using System.Linq;
using System.Windows.Forms;
using VolumeHelper;
using Xunit;
using static App;

[Collection("app")]
public class TrayMenuTests
{
    public TrayMenuTests() { Reset(); }

    [Fact]
    public void Start_ShowsTrayIconWithMenu_AndHidesWindow()
    {
        NotifyIcon icon = Field<NotifyIcon>(Back, "ICON");
        Assert.True(icon.Visible);
        Assert.NotNull(icon.Icon);
        // The empty string is the text of the item between the mute toggle and exit.
        Assert.Equal(new[] { "快捷助手", "查看电量信息", "工作环境", "启用快捷键", "启用鼠标控制", "静音", "", "退出" },
            icon.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
        Assert.False(Ui(() => Back.Visible));
    }

    [Fact]
    public void Mute_TogglesEndpoint()
    {
        Click("静音");
        Assert.True(Volume.Mute);
        Click("静音");
        Assert.False(Volume.Mute);
    }

    [Fact]
    public void HotkeyAndMouseSwitches_AreToggledAndSaved()
    {
        Click("启用快捷键");
        Click("启用鼠标控制");
        // Reload re-reads the stored values, so the asserts check what was saved, not only what is
        // in memory.
        Settings.Reload();
        // One click turns each switch off, so Reset must leave both switches on.
        Assert.False(Settings.UseHotkey);
        Assert.False(Settings.UseMouseControl);
    }

    [Fact]
    public void Circumstance_ChecksOneItem_CapsVolumeInPublic_KeepsMutedWhenSilent()
    {
        Click("公共空间");
        Settings.Reload();
        Assert.Equal(1, Settings.Circumstance);
        Assert.Equal(new[] { false, true, false }, new[] { "私人空间", "公共空间", "肃静场合" }.Select(n => Field<ToolStripMenuItem>(Back, n + "ToolStripMenuItem").Checked));
        Volume.MasterVolumeLevelScalar = 0.9f;
        // The cap is not applied at once, so the test polls until 0.9 has been pulled down to 0.3.
        Wait(() => Level(0.3f));
        Ui(() => Back.VolumeUp(10));
        Assert.True(Level(0.3f));

        Click("肃静场合");
        // The endpoint is unmuted from outside the app, and the app must mute it again while the
        // silent mode is checked.
        Volume.Mute = false;
        Wait(() => Volume.Mute);
    }

    [Fact]
    public void PowerInfo_ShowsStatusFromGetSystemPowerStatus()
    {
        Settings.LowPowerWarnning = false;
        Power(false, 50);
        Click("查看电量信息");
        Assert.Equal("使用电池  电量 50%", Ui(() => Field<Label>(BackStage.MainInfo_form, "label_info").Text));
        Assert.True(Ui(() => BackStage.MainInfo_form.Visible));
    }

    [Fact]
    public void Assistant_OpensSettingForm_AndDoubleClickActivatesTheOpenOne()
    {
        Click("快捷助手");
        SettingForm opened = Ui(() => Back.Mainform);
        Assert.True(Ui(() => opened.Visible));
        // The private handler is called by reflection to simulate a left double-click. The
        // settings form that is still open must be reused.
        Ui(() => Call(Back, "ICON_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        Assert.Same(opened, Ui(() => Back.Mainform));
        Ui(() => opened.Close());
        Ui(() => Call(Back, "ICON_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
        Assert.NotSame(opened, Ui(() => Back.Mainform));
        Ui(() => Back.Mainform.Close());
    }
}

[Collection("退出")]
public class ExitTests
{
    [Fact]
    public void Exit_EndsTheProgram()
    {
        BackStage running = Back;
        // The click is queued on the UI thread. Join then waits up to five seconds for that thread
        // to end.
        running.BeginInvoke((MethodInvoker)(() => Field<ToolStripMenuItem>(running, "退出ToolStripMenuItem").PerformClick()));
        Assert.True(UiThread.Join(5000));
        Assert.True(running.IsDisposed);
    }
}
