// Stand-in for the two servers that the app asks: its own dust-info server (port 7700) and
// aqicn.org's Korea map page (https, port 443). Both answer from files in a data folder.
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;

using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Web
{
    public static class Servers
    {
        private static readonly string[] HostNames = { "dustinfo.example", "dustinfo-backup.example", "aqicn.org" };

        /// <summary>
        /// The stations that ship with the stand-in, copied beside the program that runs it.
        /// </summary>
        public static string DefaultDataFolder => Path.Combine(System.AppContext.BaseDirectory, "data");

        /// <summary>
        /// Points the app's hosts at this machine and starts both servers, which read the station
        /// files in dataFolder again at each request.
        /// </summary>
        public static void Start(string dataFolder)
        {
            PointHostsHere();

            WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(kestrel =>
            {
                kestrel.Listen(IPAddress.Loopback, 7700);
                kestrel.Listen(IPAddress.Loopback, 443, listen => listen.UseHttps(Certificate.ForHost("aqicn.org")));
            });

            WebApplication app = builder.Build();
            app.MapPost("/Kakao/GetLocationInfo", () => Envelope(Stations(dataFolder, "GetLocationInfo")));
            app.MapPost("/Kakao/GetAirBoxInfo", () => Envelope(Stations(dataFolder, "GetAirBoxInfo")));
            app.MapGet("/map/korea/", () => MapPage(Stations(dataFolder, "aqicn")));
            app.Start();
        }

        /// <summary>
        /// A network's stations as one compact JSON array, or "" where its file is missing.
        /// </summary>
        private static string Stations(string dataFolder, string network)
        {
            string path = Path.Combine(dataFolder, network + ".json");
            return File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)).ToJsonString() : "";
        }

        private static IResult Envelope(string stations)
        {
            return Results.Json(new { message = new { text = stations } });
        }

        private static IResult MapPage(string stations)
        {
            string page = stations == "" ? "" :
                "<html><body><script>mapInitWithData(" + stations + ",{\"zoom\":8});</script></body></html>";
            return Results.Content(page, "text/html");
        }

        /// <summary>
        /// Maps each of the app's hosts to 127.0.0.1 in /etc/hosts where no line does yet.
        /// </summary>
        private static void PointHostsHere()
        {
            string[] lines = File.ReadAllLines("/etc/hosts");
            string[] missing = HostNames
                .Where(name => !lines.Select(line => line.Split(' ', '\t')).Any(words => words[0] == "127.0.0.1" && words.Contains(name)))
                .ToArray();
            if (missing.Length > 0)
            {
                File.AppendAllText("/etc/hosts", "\n127.0.0.1 " + string.Join(" ", missing) + "\n");
            }
        }
    }
}
