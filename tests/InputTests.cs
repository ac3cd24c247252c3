/*
 * Sends real key and mouse events through xdotool, then checks the volume level, the mute state,
 * the info window's label and the lock-key images. Each test starts from Reset and puts the
 * pointer at the same spot. Info returns null once the info window is disposed, so Wait(() =>
 * Info() == null) checks that the window goes away. From the defaults, one key step is 4 percent
 * and one wheel notch is 2 percent.
 */
using System.Drawing;
using System.Windows.Forms;
using VolumeHelper;
using Xunit;
using static App;

/// <summary>键盘和鼠标输入经 X 显示器和全局钩子到达 BackStage</summary>
[Collection("app")]
public class InputTests
{
    /// <summary>
    /// Every test starts with the pointer at 1000,700.
    /// </summary>
    public InputTests() { Reset(); Xdo("mousemove 1000 700"); }

    static string Info() { return Ui(() => BackStage.MainInfo_form.IsDisposed ? null : Field<Label>(BackStage.MainInfo_form, "label_info").Text); }

    [Fact]
    public void Hotkeys_ChangeVolumeAndMute_InfoWindowGoesAfterRelease()
    {
        Xdo("key ctrl+alt+Up");
        Wait(() => Level(0.54f));
        // One step from 0.5 gives 0.54, shown as 54 percent.
        Assert.Equal("音量 54%", Info());
        Wait(() => Info() == null);
        Xdo("key ctrl+alt+Down");
        Wait(() => Level(0.5f));
        Xdo("key ctrl+alt+m");
        // Muting keeps the level at 50, and the label gains the mute marker.
        Wait(() => Volume.Mute && Info() == "音量 50%  静音");
        // Up without Ctrl+Alt is not the hotkey, so the level stays at 0.5.
        Xdo("key Up");
        Assert.True(Level(0.5f));
    }

    [Fact]
    public void MuteHotkey_DoesNotUnmuteInSilentPlace()
    {
        Settings.MuteInpublicplace = false;
        // Switches to silent place through the tray menu; the test then expects Mute still false
        // after the mute hotkey.
        Click("肃静场合");
        Xdo("key ctrl+alt+m");
        Assert.False(Volume.Mute);
    }

    [Fact]
    public void MediaKeys_ShowLevelOnlyWhenShowVolumeInfo()
    {
        Xdo("key XF86AudioRaiseVolume");
        // The expected text stays at 50 percent after the raise key.
        Wait(() => Info() == "音量 50%");
        Wait(() => Info() == null);
        Settings.ShowVolumeInfo = false;
        Xdo("key XF86AudioLowerVolume");
        Assert.Null(Info());
    }

    [Fact]
    public void Mouse_WheelWhileHeld_BothMuteButtons_AndSideButtons()
    {
        // Button 4 is a wheel notch; alone it leaves 0.5, but while button 3 is held one notch
        // gives 0.52.
        Xdo("click 4");
        Assert.True(Level(0.5f));
        Xdo("mousedown 3");
        Xdo("click 4");
        Xdo("mouseup 3");
        Wait(() => Level(0.52f));
        // Holding buttons 1 and 3 together is expected to mute.
        Xdo("mousedown 1");
        Xdo("mousedown 3");
        Xdo("mouseup 3");
        Xdo("mouseup 1");
        Wait(() => Volume.Mute);
        // Function 3 is mute in the button order LoadSettings uses; after buttons 8 and 9 the test
        // expects 0.54 and mute off.
        Settings.XButton2_Function = 3;
        Xdo("click 8");
        Xdo("click 9");
        Wait(() => Level(0.54f) && !Volume.Mute);
    }

    [Fact]
    public void LockKeys_ShowStateImages_AtPlace_ForTheirTime()
    {
        // NumLock shows for 1 second; transparency 30 is expected as opacity 0.7 at the set
        // location.
        Settings.NumLockShow_time = 1;
        Settings.KeyStateFrm_style = 2;
        Settings.KeystateFormLocation = new Point(50, 60);
        Settings.KeyStateFormTransparent = 30;
        PictureBox caps = Field<PictureBox>(Back, "pictureBox_capslcok"), num = Field<PictureBox>(Back, "pictureBox_numlock");
        //ShowWindow 的替身不能显示 Mono 的窗口：这里代它显示，并让 Caps Lock 的图像一直显示
        Ui(() => { Back.Show(); caps.Visible = true; });
        Xdo("key Num_Lock");
        Wait(() => BackStage.Numlock && Ui(() => num.Visible));
        Assert.Equal(new Point(50, 60), Ui(() => Back.Location));
        Assert.Equal(0.7, Ui(() => Back.Opacity), 2);
        // Compares one pixel with the NumLock_2 resource, so style 2 is expected to pick that
        // image.
        Assert.Equal(VolumeHelper.Properties.Resources.NumLock_2.GetPixel(1, 1), Ui(() => ((Bitmap)num.Image).GetPixel(1, 1)));
        Wait(() => !Ui(() => num.Visible));
        // The Caps Lock image stays up because its time is still the default; setting it to 1 lets
        // the whole window hide.
        Assert.True(Ui(() => caps.Visible));
        Settings.CapsLockShow_time = 1;
        Wait(() => !Ui(() => Back.Visible));
        // Toggles Num Lock back so its state does not carry into later tests.
        Xdo("key Num_Lock");
        Wait(() => !BackStage.Numlock);
    }
}
