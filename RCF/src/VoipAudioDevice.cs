using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NAudio.Wave;

namespace RCFvoip
{
    /// <summary>
    /// Lists the machine's audio devices for one audio API, through NAudio. NAudio offers no
    /// DirectSound capture list, so capture devices are the WaveIn ones for either API. A machine
    /// without Windows audio has none to list, and the lists come back empty.
    /// </summary>
    public class VoipAudioDevice : IDisposable
    {
        public enum WaveDeviceType
        {
            DirectSound,
            WaveOut
        }

        private WaveDeviceType _type;

        public VoipAudioDevice(WaveDeviceType type)
        {
            _type = type;
        }

        public string[] GetPlaybackDeviceNames()
        {
            List<string> names = new List<string>();
            try
            {
                if (_type == WaveDeviceType.DirectSound)
                {
                    foreach (DirectSoundDeviceInfo device in DirectSoundOut.Devices)
                        names.Add(device.Description);
                }
                else
                {
                    for (int i = 0; i < WaveInterop.waveOutGetNumDevs(); i++)
                    {
                        WaveOutCapabilities caps;
                        WaveInterop.waveOutGetDevCaps((IntPtr)i, out caps, Marshal.SizeOf(typeof(WaveOutCapabilities)));
                        names.Add(caps.ProductName);
                    }
                }
            }
            catch (DllNotFoundException) { }
            return names.ToArray();
        }

        public string[] GetCaptureDeviceNames()
        {
            List<string> names = new List<string>();
            try
            {
                for (int i = 0; i < WaveInEvent.DeviceCount; i++)
                    names.Add(WaveInEvent.GetCapabilities(i).ProductName);
            }
            catch (DllNotFoundException) { }
            return names.ToArray();
        }

        public void Dispose()
        {
        }
    }
}
