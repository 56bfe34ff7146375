/*
 * Runs the service in-process through its non-public OnStart and OnStop, and calls it over net.tcp
 * with no security. Each test writes a free loopback port into the config file and points the SDK
 * at a temp file whose text is read as the finger on the sensor.
 */
namespace NBiox32Host.Tests
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.ServiceModel;
    using NBioServicex32;
    using Xunit;

    // Starts the real service on the port that the config names, as mono-service does, and calls it over net.tcp
    public class NBioServiceTests : IDisposable
    {
		private string mvConfigFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "jalridor", "nbioservice", "NBioServiceConfig.xml");
		private string mvFingerFile = Path.GetTempFileName();
		private NBioService mvService = new NBioService();
		private ChannelFactory<INBioSrvx32> mvFactory;
		private INBioSrvx32 mvClient;

        public NBioServiceTests()
        {
			// Port 0 makes the OS pick a free port, and the listener is stopped at once so the
			// service can bind it.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			Directory.CreateDirectory(Path.GetDirectoryName(mvConfigFile));
			File.WriteAllText(mvConfigFile, string.Format("<NBioServiceConfig><HostName>localhost:{0}</HostName></NBioServiceConfig>", port));
			// Capture rereads this file on every call, so a test changes the finger by rewriting
			// the file.
			Environment.SetEnvironmentVariable("NBIOBSP_FINGER", mvFingerFile);
			Invoke("OnStart", new object[] { new string[0] });
			mvFactory = new ChannelFactory<INBioSrvx32>(new NetTcpBinding(SecurityMode.None, false), string.Format("net.tcp://localhost:{0}/NBioService", port));
			mvClient = mvFactory.CreateChannel();
        }

        public void Dispose()
        {
			mvFactory.Abort();
			Invoke("OnStop", new object[0]);
			File.Delete(mvConfigFile);
			File.Delete(mvFingerFile);
        }

        private void Invoke(string method, object[] args)
        {
			typeof(NBioService).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mvService, args);
        }

        [Fact]
        public void VerifyMatchesOnlyTheEnrolledFinger()
        {
			File.WriteAllText(mvFingerFile, "polegar direito");
			string textFIR = mvClient.Enroll();
			Assert.True(mvClient.Verify(textFIR));
			File.WriteAllText(mvFingerFile, "indicador esquerdo");
			Assert.False(mvClient.Verify(textFIR));
			// Enroll Base64-encodes the captured text, so a different finger yields a different
			// text FIR.
			Assert.NotEqual(textFIR, mvClient.Enroll());
        }

        [Fact]
        public void InvalidFIROrNoFingerRaisesFault()
        {
			File.WriteAllText(mvFingerFile, "polegar direito");
			// An empty text FIR is rejected as INVALID_FIR, and with the file deleted no finger is
			// captured. Check turns both into faults.
			Assert.Throws<FaultException>(() => mvClient.Verify(""));
			File.Delete(mvFingerFile);
			Assert.Throws<FaultException>(() => mvClient.Enroll());
        }
    }
}
