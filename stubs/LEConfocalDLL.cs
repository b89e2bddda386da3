// Stand-in for LEConfocalDLL, the driver of the spectral confocal displacement controllers
// (on a real machine a native library behind a dongle, with the controllers behind it). It
// simulates connected controllers: each channel measures the surfaces that a test places in
// front of it. There is no dongle here: LE_InitDLL fails, and every other call fails as an
// uninitialised driver would, until a test calls PlugInDongle. Only tests call the members
// of the region "Test members"; the program never does. Return codes: 1 is success, a
// negative number a failure.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace VeldeTor
{
    public class LEConfocalDLL
    {
        private const int POINTS = 640;             // spectrum points of a channel
        private const int MAXITN = 4096;            // largest intensity of a point
        private const float LOWERLIMIT = 0;         // measuring range of a channel, um
        private const float UPPERLIMIT = 4000;
        private const int MAXFREQUENCY = 10000;     // largest sample frequency, fps

        private class Channel
        {
            public bool Enabled;
            public bool Configured;                 // channel configuration loaded
            public bool Calibrated;                 // displacement calibration loaded
            public double Surface = double.NaN;     // first surface in front of the probe, um
            public double Second = double.NaN;      // second surface of a transparent sample, um
            public float TKRa = 1;                  // thickness coefficient
            public Dictionary<int, double> Params = new Dictionary<int, double>();
            public bool Thickness;                  // registered buffers of the thickness mode
            public double[] Rst, DT1, DT2;
            public int Samples, Captured;
            public int[] RscItn, Itn;
            public float[] UnitRa, Peak, Peak2;
        }

        private class Controller
        {
            public string SN;
            public int Handle;
            public Channel[] Channels;
            public float Ept = 0.5f, EptMin = 0.015f, EptMax = 40;
            public float Gain = 2, GainMin = 0, GainMax = 20;
            public int Trigger, Frequency = 1000, Counter = 1, HeartTime = 3000, MergeFrame = 1;
            public bool Capturing;
            public DateTime CaptureEnd;
            public int DarkRate;
            public List<KeyValuePair<string, float>> Materials = new List<KeyValuePair<string, float>>();
        }

        private static readonly List<Controller> mControllers = new List<Controller>();
        private static bool mDongle;
        private static bool mInitialised;
        private static int mLastHandle;

        #region Test members

        /// <summary>Plugs a matching dongle in, so that LE_InitDLL succeeds.</summary>
        public static void PlugInDongle()
        {
            mDongle = true;
        }

        /// <summary>Connects a simulated controller with 1 to 3 channels.</summary>
        public static void ConnectController(string serial, int channels)
        {
            Controller c = new Controller { SN = serial, Channels = new Channel[channels] };
            for (int i = 0; i < channels; i++)
            {
                c.Channels[i] = new Channel();
            }
            lock (mControllers)
            {
                mControllers.Add(c);
            }
        }

        /// <summary>
        /// Places a surface at distance (um) in front of a channel (1-based), and for a
        /// transparent sample its second surface; NaN takes a surface away.
        /// </summary>
        public static void SetTarget(string serial, int channel, double distance, double secondSurface = double.NaN)
        {
            Channel ch = mControllers.First(c => c.SN == serial).Channels[channel - 1];
            ch.Surface = distance;
            ch.Second = secondSurface;
        }

        /// <summary>Unplugs the dongle and disconnects every controller.</summary>
        public static void Reset()
        {
            lock (mControllers)
            {
                mControllers.Clear();
            }
            mDongle = false;
            mInitialised = false;
            mLastHandle = 0;
        }

        #endregion

        private static Controller Find(int handle)
        {
            lock (mControllers)
            {
                return mInitialised && handle > 0 ? mControllers.FirstOrDefault(c => c.Handle == handle) : null;
            }
        }

        private static Channel Find(int handle, int channel)
        {
            Controller c = Find(handle);
            return c != null && channel >= 1 && channel <= c.Channels.Length ? c.Channels[channel - 1] : null;
        }

        private static int Pixel(double distance)
        {
            if (double.IsNaN(distance))
            {
                return 0;
            }
            int p = (int)Math.Round((distance - LOWERLIMIT) / (UPPERLIMIT - LOWERLIMIT) * (POINTS - 1));
            return Math.Max(0, Math.Min(POINTS - 1, p));
        }

        /// <summary>Fills a channel's registered buffers with what it sees now.</summary>
        private static void Measure(Controller c, Channel ch)
        {
            bool first = !double.IsNaN(ch.Surface);
            bool second = !double.IsNaN(ch.Second);
            double height = first ? Math.Min(MAXITN, 2000 * c.Ept * Math.Pow(10, c.Gain / 20)) : 0;
            int p1 = Pixel(ch.Surface);
            int p2 = Pixel(ch.Second);
            for (int i = 0; i < POINTS && i < ch.Itn.Length && i < ch.RscItn.Length; i++)
            {
                double v = height * Math.Exp(-(i - p1) * (i - p1) / 32.0);
                if (second)
                {
                    v += height * Math.Exp(-(i - p2) * (i - p2) / 32.0);
                }
                ch.Itn[i] = ch.RscItn[i] = (int)Math.Min(MAXITN, v);
            }
            float sensitivity = (float)(height * 100 / MAXITN);
            int n = Math.Min(ch.Samples, Math.Min(ch.Rst.Length, Math.Min(ch.UnitRa.Length, ch.Peak.Length)));
            for (int s = 0; s < n; s++)
            {
                ch.UnitRa[s] = sensitivity;
                ch.Peak[s] = p1;
                if (ch.Thickness)
                {
                    ch.DT1[s] = first ? ch.Surface : 0;
                    ch.DT2[s] = second ? ch.Second : 0;
                    ch.Peak2[s] = p2;
                    ch.Rst[s] = first && second ? (ch.Second - ch.Surface) * ch.TKRa : 0;
                }
                else
                {
                    ch.Rst[s] = first ? ch.Surface : 0;
                }
            }
            ch.Captured = n;
        }

        private static List<KeyValuePair<string, float>> ReadMaterials(string path)
        {
            return File.ReadAllLines(path, Encoding.UTF8).Where(l => l.Contains('\t'))
                .Select(l => new KeyValuePair<string, float>(l.Substring(0, l.LastIndexOf('\t')),
                    float.Parse(l.Substring(l.LastIndexOf('\t') + 1), CultureInfo.InvariantCulture)))
                .ToList();
        }

        #region Driver and controllers

        public static bool LE_InitDLL()
        {
            mInitialised = mDongle;
            return mInitialised;
        }

        public static void LE_UnInitDLL()
        {
            lock (mControllers)
            {
                foreach (Controller c in mControllers)
                {
                    c.Handle = 0;
                }
            }
            mInitialised = false;
        }

        public static int LE_GetSpecCount()
        {
            return mInitialised ? mControllers.Count : 0;
        }

        /// <summary>Fills 32 chars a controller, NUL-padded.</summary>
        public static bool LE_GetSpecSN(char[] sn, int count)
        {
            if (!mInitialised)
            {
                return false;
            }
            for (int i = 0; i < count && i < mControllers.Count && (i + 1) * 32 <= sn.Length; i++)
            {
                Array.Clear(sn, i * 32, 32);
                mControllers[i].SN.CopyTo(0, sn, i * 32, Math.Min(31, mControllers[i].SN.Length));
            }
            return true;
        }

        public static int LE_Open(char[] sn, ref int handle)
        {
            string serial = new string(sn).Split('\0')[0];
            Controller c = mInitialised ? mControllers.FirstOrDefault(x => x.SN == serial) : null;
            if (c == null)
            {
                return -1;
            }
            if (c.Handle > 0)
            {
                return -2;
            }
            c.Handle = handle = Interlocked.Increment(ref mLastHandle);
            return 1;
        }

        public static int LE_Close(ref int handle)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            foreach (Channel ch in c.Channels)
            {
                ch.Enabled = false;
            }
            c.Capturing = false;
            c.Handle = 0;
            handle = 0;
            return 1;
        }

        public static int LE_GetChannels(int handle)
        {
            Controller c = Find(handle);
            return c == null ? -1 : c.Channels.Length;
        }

        #endregion

        #region Files

        public static int LE_LoadDeviceConfigureFromFile(StringBuilder path, int handle)
        {
            if (Find(handle) == null)
            {
                return -1;
            }
            return File.Exists(path.ToString()) ? 1 : -3;
        }

        /// <summary>Reads the channel's calculation parameters that LE_SaveParamToFile wrote.</summary>
        public static int LE_LoadChannelConfigureFromFile(StringBuilder path, int handle, int channel, object reserved1, object reserved2)
        {
            Channel ch = Find(handle, channel);
            if (ch == null)
            {
                return -1;
            }
            if (!File.Exists(path.ToString()))
            {
                return -3;
            }
            foreach (string line in File.ReadAllLines(path.ToString()))
            {
                string[] f = line.Split(' ');
                if (f.Length == 3 && f[0] == channel.ToString())
                {
                    ch.Params[int.Parse(f[1])] = double.Parse(f[2], CultureInfo.InvariantCulture);
                }
            }
            ch.Configured = true;
            return 1;
        }

        /// <summary>Writes the channel's calculation parameters into the configuration file, a line each.</summary>
        public static int LE_SaveParamToFile(StringBuilder path, int handle, int channel, object reserved1, object reserved2)
        {
            Channel ch = Find(handle, channel);
            if (ch == null)
            {
                return -1;
            }
            if (!File.Exists(path.ToString()))
            {
                return -3;
            }
            List<string> lines = File.ReadAllLines(path.ToString()).Where(l => !l.StartsWith(channel + " ")).ToList();
            lines.AddRange(ch.Params.Select(p => channel + " " + p.Key + " " + p.Value.ToString("R", CultureInfo.InvariantCulture)));
            File.WriteAllLines(path.ToString(), lines);
            return 1;
        }

        public static int LE_LoadLWCalibrationData(StringBuilder path, int handle, int channel, object reserved1, object reserved2)
        {
            Channel ch = Find(handle, channel);
            if (ch == null)
            {
                return -1;
            }
            ch.Calibrated = File.Exists(path.ToString());
            return ch.Calibrated ? 1 : -3;
        }

        #endregion

        #region Controller settings

        public static int LE_GetExposureTime(ref float ept, int handle)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            ept = c.Ept;
            return 1;
        }

        public static int LE_SetExposureTime(float ept, int handle)
        {
            Controller c = Find(handle);
            if (c == null || ept < c.EptMin || ept > c.EptMax)
            {
                return -4;
            }
            c.Ept = ept;
            return 1;
        }

        public static int LE_GetExposureRange(ref float min, ref float max, int handle)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            min = c.EptMin;
            max = c.EptMax;
            return 1;
        }

        public static int LE_GetGain(ref float gain, int handle)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            gain = c.Gain;
            return 1;
        }

        public static int LE_SetGain(float gain, int handle)
        {
            Controller c = Find(handle);
            if (c == null || gain < c.GainMin || gain > c.GainMax)
            {
                return -4;
            }
            c.Gain = gain;
            return 1;
        }

        public static int LE_GetGainRange(ref float min, ref float max, int handle)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            min = c.GainMin;
            max = c.GainMax;
            return 1;
        }

        /// <summary>0 is the continuous mode, 2 the external trigger.</summary>
        public static int LE_GetTriggerMode(ref int mode, int handle)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            mode = c.Trigger;
            return 1;
        }

        public static int LE_SetTriggerMode(int mode, int handle)
        {
            Controller c = Find(handle);
            if (c == null || (mode != 0 && mode != 2))
            {
                return -4;
            }
            c.Trigger = mode;
            return 1;
        }

        public static int LE_GetSampleFrequency(ref int frequency, int handle)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            frequency = c.Frequency;
            return 1;
        }

        public static int LE_SetSampleFrequency(int frequency, int handle)
        {
            Controller c = Find(handle);
            if (c == null || frequency < 1 || frequency > MAXFREQUENCY)
            {
                return -4;
            }
            c.Frequency = frequency;
            return 1;
        }

        /// <summary>The rate of the running capture; 0 while no channel captures.</summary>
        public static int LE_GetCurrentSampleFrequency(ref int frequency, int handle)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            frequency = c.Capturing ? c.Frequency : 0;
            return 1;
        }

        /// <summary>With the external trigger, a frame is taken every this many trigger signals.</summary>
        public static int LE_GetFractionalFrequency(int handle)
        {
            Controller c = Find(handle);
            return c == null ? -1 : c.Counter;
        }

        public static int LE_SetFractionalFrequency(int handle, int counter)
        {
            Controller c = Find(handle);
            if (c == null || counter < 1)
            {
                return -4;
            }
            c.Counter = counter;
            return 1;
        }

        public static int LE_ClearFractionalCountesy(int handle)
        {
            return Find(handle) == null ? -1 : 1;
        }

        public static int LE_GetHeartTime(ref int ms, int handle)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            ms = c.HeartTime;
            return 1;
        }

        public static int LE_SetHeartTime(int ms, int handle)
        {
            Controller c = Find(handle);
            if (c == null || ms < 500)
            {
                return -4;
            }
            c.HeartTime = ms;
            return 1;
        }

        public static int LE_GetMergeFrame(ref int frames, int handle)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            frames = c.MergeFrame;
            return 1;
        }

        #endregion

        #region Channels

        public static int LE_EnableChannel(int handle, int channel, bool enable)
        {
            Channel ch = Find(handle, channel);
            if (ch == null)
            {
                return -1;
            }
            ch.Enabled = enable;
            Controller c = Find(handle);
            c.Capturing &= c.Channels.Any(x => x.Enabled);
            return 1;
        }

        public static int LE_GetPosOffset(ref int rowOffset, ref int rowCombine, int handle, int channel)
        {
            Channel ch = Find(handle, channel);
            if (ch == null || !ch.Configured)
            {
                return -1;
            }
            rowCombine = 16;
            rowOffset = (channel - 1) * rowCombine;
            return 1;
        }

        public static int LE_GetChannelIntensityMsg(int handle, ref int points, ref int maxIntensity, int channel)
        {
            if (Find(handle, channel) == null)
            {
                return -1;
            }
            points = POINTS;
            maxIntensity = MAXITN;
            return 1;
        }

        /// <summary>The limits in um come from the displacement calibration: the upper first, then the lower.</summary>
        public static int LE_GetDistanceRangeLimit(ref float upper, ref float lower, int handle, int channel)
        {
            Channel ch = Find(handle, channel);
            if (ch == null || !ch.Calibrated)
            {
                return -1;
            }
            upper = UPPERLIMIT;
            lower = LOWERLIMIT;
            return 1;
        }

        public static int LE_GetDistanceRange(ref float range, int handle, int channel)
        {
            Channel ch = Find(handle, channel);
            if (ch == null || !ch.Calibrated)
            {
                return -1;
            }
            range = UPPERLIMIT - LOWERLIMIT;
            return 1;
        }

        public static int LE_SetCalcParamInt(int id, int value, int handle, int channel)
        {
            return SetCalcParam(id, value, handle, channel);
        }

        public static int LE_SetCalcParamFloat(int id, float value, int handle, int channel)
        {
            return SetCalcParam(id, value, handle, channel);
        }

        public static int LE_SetCalcParamBool(int id, bool value, int handle, int channel)
        {
            return SetCalcParam(id, value ? 1 : 0, handle, channel);
        }

        private static int SetCalcParam(int id, double value, int handle, int channel)
        {
            Channel ch = Find(handle, channel);
            if (ch == null)
            {
                return -1;
            }
            ch.Params[id] = value;
            return 1;
        }

        public static int LE_GetCalcParamInt(int id, int handle, int channel)
        {
            return (int)GetCalcParam(id, handle, channel);
        }

        public static float LE_GetCalcParamFloat(int id, int handle, int channel)
        {
            return (float)GetCalcParam(id, handle, channel);
        }

        public static int LE_GetCalcParamBool(int id, int handle, int channel)
        {
            return (int)GetCalcParam(id, handle, channel);
        }

        private static double GetCalcParam(int id, int handle, int channel)
        {
            Channel ch = Find(handle, channel);
            double value;
            return ch != null && ch.Params.TryGetValue(id, out value) ? value : 0;
        }

        #endregion

        #region Capture

        public static int LE_SetChannelGetValuesAllMsgWaveParam(double[] rst, int samples, int handle, int[] rscItn, int[] itn, float[] unitRa, float[] peakWave, int channel)
        {
            return LE_SetChannelGetThicknessAllParam(rst, null, null, samples, handle, rscItn, itn, unitRa, peakWave, null, channel);
        }

        public static int LE_SetChannelGetThicknessAllParam(double[] rst, double[] dt1, double[] dt2, int samples, int handle, int[] rscItn, int[] itn, float[] unitRa, float[] peakWave, float[] peakWave2, int channel)
        {
            Channel ch = Find(handle, channel);
            if (ch == null)
            {
                return -1;
            }
            ch.Thickness = dt1 != null;
            ch.Rst = rst;
            ch.DT1 = dt1;
            ch.DT2 = dt2;
            ch.Samples = samples;
            ch.RscItn = rscItn;
            ch.Itn = itn;
            ch.UnitRa = unitRa;
            ch.Peak = peakWave;
            ch.Peak2 = peakWave2;
            return 1;
        }

        /// <summary>
        /// Captures the registered samples of every enabled channel; the capture runs for
        /// samples / sample frequency seconds.
        /// </summary>
        public static int LE_StartGetChannelsValues(int handle)
        {
            Controller c = Find(handle);
            Channel[] channels = c == null ? new Channel[0] : c.Channels.Where(x => x.Enabled && x.Rst != null).ToArray();
            if (channels.Length == 0)
            {
                return -1;
            }
            foreach (Channel ch in channels)
            {
                Measure(c, ch);
            }
            c.Capturing = true;
            c.CaptureEnd = DateTime.Now.AddMilliseconds(channels.Max(x => x.Samples) * 1000.0 / c.Frequency);
            return 1;
        }

        /// <summary>Captures distances of one channel into rst.</summary>
        public static int LE_StartGetValues(double[] rst, int samples, int handle, int channel)
        {
            Channel ch = Find(handle, channel);
            if (ch == null)
            {
                return -1;
            }
            for (int s = 0; s < samples && s < rst.Length; s++)
            {
                rst[s] = double.IsNaN(ch.Surface) ? 0 : ch.Surface;
            }
            ch.Captured = Math.Min(samples, rst.Length);
            return 1;
        }

        /// <summary>1 while a capture runs, 0 when it is done.</summary>
        public static int LE_GetDeviceStatus(int handle, int reserved)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            return c.Capturing && DateTime.Now < c.CaptureEnd ? 1 : 0;
        }

        public static int LE_StopGetPoints(int handle, int reserved)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            c.CaptureEnd = DateTime.MinValue;
            return 1;
        }

        public static int LE_GetCapturedPoints(ref int count, int handle, int channel)
        {
            Channel ch = Find(handle, channel);
            if (ch == null)
            {
                return -1;
            }
            count = ch.Captured;
            return 1;
        }

        #endregion

        #region Dark

        /// <summary>Takes the dark spectra of the channels, about half a second.</summary>
        public static int LE_CaptureChannelsIntensityCaliData(int handle)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            for (c.DarkRate = 0; c.DarkRate < 100; c.DarkRate += 10)
            {
                Thread.Sleep(50);
            }
            return 1;
        }

        public static int LE_GetDarkRate(ref int rate, int handle, int reserved)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            rate = c.DarkRate;
            return 1;
        }

        #endregion

        #region Thickness coefficient

        /// <summary>Sets the channel's coefficient so that the thickness it sees now measures known.</summary>
        public static int LE_CaliTKRa(float known, int handle, int channel, object reserved1, object reserved2)
        {
            Channel ch = Find(handle, channel);
            if (ch == null)
            {
                return -1;
            }
            double raw = ch.Second - ch.Surface;
            if (double.IsNaN(raw) || raw <= 0)
            {
                return -5;
            }
            ch.TKRa = (float)(known / raw);
            return 1;
        }

        /// <summary>Stores the channel's coefficient under a material name in the .tkc file, replacing that name.</summary>
        public static int LE_SaveTKRa(StringBuilder path, StringBuilder name, int handle, int channel, object reserved1, object reserved2)
        {
            Channel ch = Find(handle, channel);
            if (ch == null)
            {
                return -1;
            }
            List<KeyValuePair<string, float>> materials = File.Exists(path.ToString()) ? ReadMaterials(path.ToString()) : new List<KeyValuePair<string, float>>();
            materials.RemoveAll(m => m.Key == name.ToString());
            materials.Add(new KeyValuePair<string, float>(name.ToString(), ch.TKRa));
            File.WriteAllLines(path.ToString(), materials.Select(m => m.Key + "\t" + m.Value.ToString("R", CultureInfo.InvariantCulture)), Encoding.UTF8);
            return 1;
        }

        public static int LE_LoadTKCalibrationData(ref int count, StringBuilder path, int handle, int channel, object reserved1, object reserved2)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            if (!File.Exists(path.ToString()))
            {
                return -3;
            }
            c.Materials = ReadMaterials(path.ToString());
            count = c.Materials.Count;
            return 1;
        }

        /// <summary>Fills 20 chars a material name, NUL-padded.</summary>
        public static int LE_GetMaterialsName(char[] names, int count, int handle, int channel, object reserved1, object reserved2)
        {
            Controller c = Find(handle);
            if (c == null)
            {
                return -1;
            }
            for (int i = 0; i < count && i < c.Materials.Count && (i + 1) * 20 <= names.Length; i++)
            {
                Array.Clear(names, i * 20, 20);
                c.Materials[i].Key.CopyTo(0, names, i * 20, Math.Min(20, c.Materials[i].Key.Length));
            }
            return 1;
        }

        /// <summary>Applies the coefficient of a material of the loaded .tkc file to the channel.</summary>
        public static int LE_SelectTKCaliData(StringBuilder name, int handle, int channel, object reserved1, object reserved2)
        {
            Controller c = Find(handle);
            Channel ch = Find(handle, channel);
            string material = name.ToString().TrimEnd('\0');
            int idx = ch == null ? -1 : c.Materials.FindIndex(m => m.Key == material);
            if (idx < 0)
            {
                return -6;
            }
            ch.TKRa = c.Materials[idx].Value;
            return 1;
        }

        #endregion
    }
}
