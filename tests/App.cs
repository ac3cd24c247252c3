/*
 * Starts the program under test once per process by invoking its entry point on a background STA
 * thread. It also gives the tests helpers to run code on that UI thread, poll for conditions,
 * reach private fields and methods by reflection, send X input, and write battery files. The
 * static constructor points data, config, power-supply and shutdown-log locations into a
 * per-process temp folder before any program code runs. Back starts the program lazily, and Ui,
 * Click and Reset all go through it. Reset deletes user.config files and reloads both settings
 * stores, so every test begins from defaults.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VolumeHelper;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("ExitLast", "VolumeHelper.Tests")]

/// <summary>
/// 像 Program 一样启动程序（在自己的 UI 线程上运行 Main），各测试共用；设置存在临时文件夹，
/// 电源状态来自测试建的 power_supply 文件夹，关机替身记到日志。
/// </summary>
public class App
{
    /// <summary>
    /// The process id in the folder name keeps concurrent runs from sharing settings, power files
    /// or logs.
    /// </summary>
    public static readonly string Dir = Path.Combine(Path.GetTempPath(), "volumehelper-test-" + Process.GetCurrentProcess().Id);
    public static readonly string ShutdownLog = Path.Combine(Dir, "shutdown.log");
    public static Thread UiThread;
    static BackStage back;
    /// <summary>
    /// Matches public and non-public instance members, so Field and Call can reach private controls
    /// and protected On methods.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    static App()
    {
        // These are set in the static constructor, so they are in the environment before Back
        // first invokes the entry point in this process.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Dir);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Dir);
        Environment.SetEnvironmentVariable("VOLUMEHELPER_POWER_SUPPLY", Path.Combine(Dir, "power"));
        Environment.SetEnvironmentVariable("VOLUMEHELPER_SHUTDOWN_LOG", ShutdownLog);
        // Starts plugged in at 80 percent, the same state Reset restores.
        Power(true, 80);
    }

    public static BackStage Back
    {
        get
        {
            if (UiThread == null)
            {
                // Main runs on its own thread so the test thread stays free. IsBackground lets the
                // test process exit while the message loop is still running. STA is set before
                // Start because apartment state cannot change afterwards.
                UiThread = new Thread(() => typeof(BackStage).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true };
                UiThread.SetApartmentState(ApartmentState.STA);
                UiThread.Start();
                // Waits for the BackStage form to exist with a handle, because Invoke needs one.
                // It then pauses 300 ms more before the first use.
                Wait(() => (back = Application.OpenForms.OfType<BackStage>().FirstOrDefault()) != null && back.IsHandleCreated);
                Thread.Sleep(300);
            }
            return back;
        }
    }

    /// <summary>
    /// Invoke runs the delegate on the UI thread, waits for it, and returns its boxed result. An
    /// exception thrown there surfaces in the caller.
    /// </summary>
    public static T Ui<T>(Func<T> f) { return (T)Back.Invoke(f); }
    public static void Ui(Action a) { Back.Invoke(a); }

    public static void Wait(Func<bool> condition)
    {
        var watch = Stopwatch.StartNew();
        // The condition is checked first and then every 50 ms. The assert fails the test once 5000
        // ms pass without the condition becoming true.
        for (; !condition(); Thread.Sleep(50))
            Assert.True(watch.ElapsedMilliseconds < 5000, "timed out");
    }

    public static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

    /// <summary>调用私有或受保护的方法（如 OnKeyDown，引发控件的事件）</summary>
    public static object Call(object o, string name, params object[] args)
    {
        Type t = o.GetType();
        // Walks up the base types until one declares the method. DeclaredOnly is used because a
        // base class's private methods are not found when searching from a derived type.
        while (t.GetMethod(name, Any | BindingFlags.DeclaredOnly) == null)
            t = t.BaseType;
        return t.GetMethod(name, Any | BindingFlags.DeclaredOnly).Invoke(o, args);
    }

    /// <summary>
    /// Menu items are found by field name; for example, "快捷助手" reads the field
    /// 快捷助手ToolStripMenuItem.
    /// </summary>
    public static void Click(string menuItem) { Ui(() => Field<ToolStripMenuItem>(Back, menuItem + "ToolStripMenuItem").PerformClick()); }

    /// <summary>在 X 显示器上输入，经全局钩子到达程序</summary>
    public static void Xdo(string args)
    {
        // Waits for xdotool to exit, then sleeps 300 ms so the hooked program has handled the
        // event before the test checks.
        Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }).WaitForExit();
        Thread.Sleep(300);
    }

    public static void Power(bool online, int capacity)
    {
        // Writes AC and BAT0 folders, with each value on its own line. For example, Power(false,
        // 10) writes online 0, capacity 10 and status Discharging.
        foreach (var f in new Dictionary<string, object> { { "AC/type", "Mains" }, { "AC/online", online ? 1 : 0 }, { "BAT0/type", "Battery" },
            { "BAT0/capacity", capacity }, { "BAT0/status", online ? "Charging" : "Discharging" } })
        {
            string path = Path.Combine(Dir, "power", f.Key);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, f.Value + "\n");
        }
    }

    internal static VolumeHelper.Properties.UserSetting Settings { get { return VolumeHelper.Properties.UserSetting.Default; } }

    public static CoreAudioApi.AudioEndpointVolume Volume { get { return BackStage.AudioDevice.AudioEndpointVolume; } }

    /// <summary>
    /// Floats are compared within 0.001; for example, 0.54 after one 4 percent step from 0.5.
    /// </summary>
    public static bool Level(float level) { return Math.Abs(Volume.MasterVolumeLevelScalar - level) < 0.001f; }

    /// <summary>每个测试像新用户一样从默认设置开始，一半音量，接通电源</summary>
    public static void Reset()
    {
        Ui(() =>
        {
            // With user.config removed, Reload leaves every property at its default value.
            foreach (string config in Directory.GetFiles(Dir, "user.config", SearchOption.AllDirectories))
                File.Delete(config);
            Settings.Reload();
            VolumeHelper.Properties.scheduledtask.Default.Reload();
            Volume.Mute = false;
            Volume.MasterVolumeLevelScalar = 0.5f;
            // Tests that read the info label then start with the window disposed, so Info()
            // returns null.
            BackStage.MainInfo_form.Close();
        });
        Power(true, 80);
    }
}

/// <summary>程序在一个进程里只能运行一次（Mono 的同步上下文只属于第一个 UI 线程），所以“退出”最后测</summary>
public class ExitLast : ITestCollectionOrderer
{
    /// <summary>
    /// OrderBy on a bool puts false before true and is stable, so the collection named 退出 runs last
    /// and the others keep their order.
    /// </summary>
    public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
    {
        return collections.OrderBy(c => c.DisplayName == "退出");
    }
}
