using System;
using System.IO;

using Misemoa;
using Phone;
using Web;
using Xunit;

// The app's parts share static state (the platform, DependencyService, the popups, the ports).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Misemoa.Tests
{
    /// <summary>
    /// Starts the servers' stand-in once, on a data folder of the tests' own, and gives each test
    /// the same stations to begin with and what the phone prints.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        private static readonly string DataFolder = Directory.CreateTempSubdirectory("misemoa").FullName;
        private readonly TextWriter console = Console.Out;

        protected readonly StringWriter Output = new StringWriter();

        static AppTest()
        {
            Servers.Start(DataFolder);
        }

        protected AppTest()
        {
            Console.SetOut(Output);
            Write("GetLocationInfo", @"[{""ID"":""k1"",""x"":""127.1"",""y"":""37.1"",""pm25Value"":""23.9""},
                {""ID"":""k2"",""x"":""127.2"",""y"":""37.2"",""pm25Value"":""-""},
                {""ID"":""k3"",""x"":""127.3"",""y"":""37.3"",""pm25Value"":""""}]");
            Write("GetAirBoxInfo", @"[{""ID"":""b1"",""x"":""128.1"",""y"":""35.1"",""pm25Value"":""12.7""},
                {""ID"":""b2"",""x"":""128.2"",""y"":""35.2"",""pm25Value"":""-""}]");
            Write("aqicn", @"[{""x"":""a1"",""g"":[""33.1"",""126.1""],""aqi"":""55""},
                {""x"":""a2"",""g"":[""33.2"",""126.2""],""aqi"":""-""}]");
        }

        protected static void Write(string network, string stations)
        {
            File.WriteAllText(Path.Combine(DataFolder, network + ".json"), stations);
        }

        protected static void Remove(string network)
        {
            File.Delete(Path.Combine(DataFolder, network + ".json"));
        }

        /// <summary>
        /// What the phone shows once no popup is open.
        /// </summary>
        protected string Screen(App app)
        {
            int start = Output.GetStringBuilder().Length;
            Host.Print(app);
            return Output.ToString().Substring(start);
        }

        public void Dispose()
        {
            Host.WaitForPopups();
            Console.SetOut(console);
            Environment.SetEnvironmentVariable("PHONE_PLATFORM", null);
            Environment.SetEnvironmentVariable("GPS_POSITION", null);
        }
    }
}
