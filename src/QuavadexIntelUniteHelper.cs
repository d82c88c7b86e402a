namespace QuavadexIntelUniteHelper
{
    using System;
    using NAudio.CoreAudioApi;


    /// <summary>
    /// Reads and sets the default microphone and speaker
    /// </summary>
    public class QuavadexIntelUniteHelper
    {
        /// <summary>
        /// Gets the helper shared by every control
        /// </summary>
        public static QuavadexIntelUniteHelper Instance { get; } = new QuavadexIntelUniteHelper();



        /// <summary>
        /// Gets the master volume of the default device
        /// </summary>
        /// <param name="isMicrophone">True for the default microphone, false for the default speaker</param>
        /// <returns>The volume in percent, 0 to 100</returns>
        public int Get_vol(bool isMicrophone)
        {
            using (MMDevice device = GetDefaultDevice(isMicrophone))
            {
                return (int)Math.Round(device.AudioEndpointVolume.MasterVolumeLevelScalar * 100);
            }
        }



        /// <summary>
        /// Gets whether the default device is muted
        /// </summary>
        /// <param name="isMicrophone">True for the default microphone, false for the default speaker</param>
        /// <returns>True when muted</returns>
        public bool Get_mute(bool isMicrophone)
        {
            using (MMDevice device = GetDefaultDevice(isMicrophone))
            {
                return device.AudioEndpointVolume.Mute;
            }
        }



        /// <summary>
        /// Mutes or unmutes the default device
        /// </summary>
        /// <param name="mute">True to mute, false to unmute</param>
        /// <param name="isMicrophone">True for the default microphone, false for the default speaker</param>
        public void Set_mute(bool mute, bool isMicrophone)
        {
            using (MMDevice device = GetDefaultDevice(isMicrophone))
            {
                device.AudioEndpointVolume.Mute = mute;
            }
        }



        /// <summary>
        /// Reads the default device at each call, so a change of default device is followed
        /// </summary>
        /// <param name="isMicrophone">True for the default capture device, false for the default render device</param>
        /// <returns>The default device</returns>
        private static MMDevice GetDefaultDevice(bool isMicrophone)
        {
            using (MMDeviceEnumerator enumerator = new MMDeviceEnumerator())
            {
                return enumerator.GetDefaultAudioEndpoint(isMicrophone ? DataFlow.Capture : DataFlow.Render, Role.Multimedia);
            }
        }
    }
}
