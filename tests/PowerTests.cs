/*
 * Writes battery states into the power folder and checks the program's reaction through the info
 * label, the auto-shutdown form and the shutdown log. The constructor resets settings, deletes the
 * log and stops the warning timer before each test. Dispose plugs power back in, waits for any
 * countdown form to close, and sets ASKLATTER back to true, which the cancel test leaves false.
 * Shutdowns returns "" when nothing has been logged.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VolumeHelper;
using Xunit;
using static App;

/// <summary>电源状态来自测试建的 power_supply 文件夹，关机由 shutdown.exe 替身记录</summary>
[Collection("app")]
public class PowerTests : IDisposable
{
    public PowerTests()
    {
        Reset();
        File.Delete(ShutdownLog);
        Ui(() => Field<Timer>(Back, "timer_powerwarning").Enabled = false);
    }

    public void Dispose()
    {
        Power(true, 80);
        Wait(() => BackStage.AutoShutdowm_form == null || BackStage.AutoShutdowm_form.IsDisposed);
        // Later tests then see auto shutdown asking again.
        AutoshutdownCheck.ASKLATTER = true;
    }

    static string Info() { return Ui(() => BackStage.MainInfo_form.IsDisposed ? null : Field<Label>(BackStage.MainInfo_form, "label_info").Text); }

    static string Shutdowns() { return File.Exists(ShutdownLog) ? File.ReadAllText(ShutdownLog) : ""; }

    [Fact]
    public void LowBattery_WarnsOnce_UntilFrequencyPasses()
    {
        Power(false, 10);
        // The text joins the power source, the percentage and a second low-power line.
        Wait(() => Info() == "使用电池  电量 10%\n电量低，请接通电源");
        Timer warning = Field<Timer>(Back, "timer_powerwarning");
        // 5 * 60000 ms is five minutes, so closing the window and waiting 1.2 s must not bring the
        // warning back.
        Assert.Equal(5 * 60000, Ui(() => warning.Interval));
        Ui(() => BackStage.MainInfo_form.Close());
        System.Threading.Thread.Sleep(1200);
        Assert.Null(Info());
    }

    [Fact]
    public void AutoShutdown_CountsDownAndShutsDown()
    {
        Settings.AtuoShutdown = true;
        Settings.ShutdownLevel = 20;
        // 10 percent is below ShutdownLevel 20, so a 2 second countdown starts.
        Settings.TimeBeforeShutdowm = 2;
        Power(false, 10);
        Wait(() => BackStage.AutoShutdowm_form != null && !BackStage.AutoShutdowm_form.IsDisposed);
        Assert.Contains("秒后自动关机", Ui(() => Field<Label>(BackStage.AutoShutdowm_form, "label_info").Text));
        // The log is expected to begin with the arguments "/s /t 0" once the countdown ends.
        Wait(() => Shutdowns().StartsWith("/s /t 0\n"));
    }

    [Fact]
    public void AutoShutdown_ClosesWhenPluggedIn_CancelStopsAsking()
    {
        Settings.AtuoShutdown = true;
        Settings.ShutdownLevel = 20;
        Power(false, 10);
        Wait(() => BackStage.AutoShutdowm_form != null && !BackStage.AutoShutdowm_form.IsDisposed);
        Power(true, 10);
        // Plugging in closes the countdown form; unplugging again makes a new one, read through
        // the same static field.
        Wait(() => BackStage.AutoShutdowm_form.IsDisposed);
        Power(false, 10);
        Wait(() => !BackStage.AutoShutdowm_form.IsDisposed);
        // Cancel is expected to close the form, clear ASKLATTER and log nothing.
        Ui(() => Field<Button>(BackStage.AutoShutdowm_form, "button_cancel").PerformClick());
        System.Threading.Thread.Sleep(1200);
        Assert.True(BackStage.AutoShutdowm_form.IsDisposed);
        Assert.False(AutoshutdownCheck.ASKLATTER);
        Assert.Equal("", Shutdowns());
    }

    [Fact]
    public void PowerBroadcasts_ShowPowerInformation()
    {
        Settings.LowPowerWarnning = false;
        System.Threading.Thread.Sleep(600);
        Power(false, 60);
        // Sends message 0x218 straight to WndProc with wParam 0xA; the text comes from the power
        // files written just before.
        Ui(() => Call(Back, "WndProc", Message.Create(Back.Handle, 0x218, (IntPtr)0xA, IntPtr.Zero)));
        Assert.Equal("使用电池  电量 60%", Info());
        Ui(() => BackStage.MainInfo_form.Close());
        Settings.LowPowerWarnning = true;
        Power(false, 4);
        // With warnings on, 4 percent adds the low-power line.
        Ui(() => Call(Back, "WndProc", Message.Create(Back.Handle, 0x218, (IntPtr)0x9, IntPtr.Zero)));
        Assert.Equal("使用电池  电量 4%\n电量低，请接通电源", Info());
    }

    [Fact]
    public void ScheduledTasks_RunAtTheirTime()
    {
        var tasks = VolumeHelper.Properties.scheduledtask.Default;
        DateTime at = DateTime.Now.AddSeconds(2);
        // Drops the sub-second ticks; for example, 12:00:02.750 becomes 12:00:02.
        tasks.T1 = tasks.T2 = at.AddTicks(-(at.Ticks % TimeSpan.TicksPerSecond));
        tasks.ON_1 = tasks.ON_2 = true;
        tasks.TASK1 = 1;
        // The test expects these two tasks to log "/r /t 0" and to set Circumstance to 1, checking
        // the 公共空间 menu item.
        tasks.TASK2 = 4;
        Wait(() => Shutdowns() == "/r /t 0\n" && Settings.Circumstance == 1);
        Assert.True(Field<ToolStripMenuItem>(Back, "公共空间ToolStripMenuItem").Checked);
    }
}
