// Stand-in for Nitgen's NBioBSP SDK and its fingerprint reader, which can't be had here.
// The finger on the sensor is the text of the file that NBIOBSP_FINGER names, read anew at each capture;
// a text FIR is the Base64 of that text. On Windows the SDK's own NITGEN.SDK.NBioBSP.dll takes its place.
namespace NITGEN.SDK.NBioBSP
{
    using System;
    using System.IO;
    using System.Text;

    public class NBioAPI
    {
        public static class Error
        {
            public const uint NONE = 0;
            public const uint DEVICE_OPEN_FAIL = 1;
            public const uint CAPTURE_FAIL = 2;
            public const uint INVALID_FIR = 3;
        }

        public static class Type
        {
            public enum DEVICE_ID : short { AUTO = 255 }

            public class HFIR { internal string Finger; }

            public class FIR_TEXTENCODE { public string TextFIR; }

            public class FIR_PAYLOAD { }
        }

        // No NBIOBSP_FINGER: no reader
        public uint OpenDevice(Type.DEVICE_ID deviceID)
        {
			return Environment.GetEnvironmentVariable("NBIOBSP_FINGER") == null ? Error.DEVICE_OPEN_FAIL : Error.NONE;
        }

        public uint CloseDevice(Type.DEVICE_ID deviceID)
        {
			return Error.NONE;
        }

        public uint Enroll(out Type.HFIR hFIR, Type.FIR_PAYLOAD payload)
        {
			string finger = Capture();
			hFIR = finger == null ? null : new Type.HFIR { Finger = finger };
			return finger == null ? Error.CAPTURE_FAIL : Error.NONE;
        }

        public uint GetTextFIRFromHandle(Type.HFIR hFIR, out Type.FIR_TEXTENCODE textFIR, bool wide)
        {
			textFIR = new Type.FIR_TEXTENCODE { TextFIR = Convert.ToBase64String(Encoding.UTF8.GetBytes(hFIR.Finger)) };
			return Error.NONE;
        }

        public uint Verify(Type.FIR_TEXTENCODE textFIR, out bool result, Type.FIR_PAYLOAD payload)
        {
			byte[] stored;
			result = false;
			try
			{
				stored = Convert.FromBase64String(textFIR.TextFIR ?? "");
			}
			catch (FormatException)
			{
				return Error.INVALID_FIR;
			}
			if (stored.Length == 0)
				return Error.INVALID_FIR;
			string finger = Capture();
			if (finger == null)
				return Error.CAPTURE_FAIL;
			result = Encoding.UTF8.GetString(stored) == finger;
			return Error.NONE;
        }

        // The finger on the sensor now; null when there is none
        private static string Capture()
        {
			string file = Environment.GetEnvironmentVariable("NBIOBSP_FINGER");
			string finger = file != null && File.Exists(file) ? File.ReadAllText(file) : "";
			return finger.Length == 0 ? null : finger;
        }
    }
}
