/*
 * Exposes the NBioBSP reader over WCF. Each call opens the device, does one enroll or verify, and
 * closes it again. Any SDK return code other than NONE becomes a FaultException.
 */
namespace NBioServicex32
{
    using System.ServiceModel;
    using NITGEN.SDK.NBioBSP;

    public class NBioSrvx32 : INBioSrvx32
    {
		private NBioAPI mvNBioAPI = new NBioAPI();

		public string Enroll()
		{
			NBioAPI.Type.HFIR hFIR;
			NBioAPI.Type.FIR_TEXTENCODE textFIR;
			Check(mvNBioAPI.OpenDevice(NBioAPI.Type.DEVICE_ID.AUTO));
			uint ret = mvNBioAPI.Enroll(out hFIR, null);
			// The device is closed before the enroll code is checked, so a failed capture still
			// closes the reader.
			mvNBioAPI.CloseDevice(NBioAPI.Type.DEVICE_ID.AUTO);
			Check(ret);
			Check(mvNBioAPI.GetTextFIRFromHandle(hFIR, out textFIR, true));
			return textFIR.TextFIR;
		}

		public bool Verify(string textFIR)
		{
			bool result;
			Check(mvNBioAPI.OpenDevice(NBioAPI.Type.DEVICE_ID.AUTO));
			// Check throws on any code other than NONE, so the returned result always comes from a
			// completed match.
			uint ret = mvNBioAPI.Verify(new NBioAPI.Type.FIR_TEXTENCODE { TextFIR = textFIR }, out result, new NBioAPI.Type.FIR_PAYLOAD());
			mvNBioAPI.CloseDevice(NBioAPI.Type.DEVICE_ID.AUTO);
			Check(ret);
			return result;
		}

		// Any return code of the SDK other than NONE goes to the client as a fault
		private static void Check(uint ret)
		{
			if (ret != NBioAPI.Error.NONE)
				throw new FaultException(string.Format("Erro do NBioBSP: {0}", ret));
		}
    }
}
