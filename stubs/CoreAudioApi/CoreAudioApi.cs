// 替身：Windows Core Audio API 的 .NET 封装 (CoreAudioApi.dll)，BackStage 用它控制默认播放设备的音量。
// Linux 上没有这个设备：端点只把音量和静音保存在内存中，整个进程共用一个端点，
// 每个 MMDevice 看到的都是同一个状态。只含 BackStage 调用的成员。
namespace CoreAudioApi
{
    public enum EDataFlow { eRender, eCapture, eAll }

    public enum ERole { eConsole, eMultimedia, eCommunications }

    public class MMDeviceEnumerator
    {
        /// <summary>
        /// Both arguments are ignored, and every device shares the one endpoint. The real
        /// enumerator returns the default endpoint for the given flow and role.
        /// </summary>
        public MMDevice GetDefaultAudioEndpoint(EDataFlow dataFlow, ERole role)
        {
            return new MMDevice();
        }
    }

    public class MMDevice
    {
        static readonly AudioEndpointVolume endpoint = new AudioEndpointVolume();

        public AudioEndpointVolume AudioEndpointVolume { get { return endpoint; } }
    }

    public class AudioEndpointVolume
    {
        float level = 0.5f;

        public bool Mute { get; set; }

        /// <summary>音量，0 到 1。</summary>
        public float MasterVolumeLevelScalar
        {
            get { return level; }
            set { level = System.Math.Max(0f, System.Math.Min(1f, value)); }
        }
    }
}
