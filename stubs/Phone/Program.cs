// The start: does the phone's part, so that the app runs here as on a phone.
using System;

using Misemoa;
using Web;

namespace Phone
{
    public static class Program
    {
        /// <summary>
        /// Starts the servers' stand-in on the data folder given (stubs/Web/data where none is),
        /// starts the app, then taps what each line of standard input names.
        /// </summary>
        public static void Main(string[] args)
        {
            Servers.Start(args.Length > 0 ? args[0] : Servers.DefaultDataFolder);
            App app = Host.StartApp();
            Host.Print(app);

            string tap;
            while ((tap = Console.ReadLine()) != null)
            {
                Console.WriteLine($"> {tap}");
                Host.Tap(app, tap);
                Host.Print(app);
            }
        }
    }
}
