/*
 * The start: does the host's part for one request and no more. It reads the settings, loads the
 * plug-in assemblies they name, connects the plug-ins, runs the request given on the command line
 * and prints the reply as JSON. The exit code is 1 when the request was stopped.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Torderel.Framework.ServiceBus.Hosting;

namespace Torderel.Host.Start
{
    internal static class Program
    {
        private const string Usage = "usage: [--settings FILE] METHOD hr/v1/ROUTE [REFERENCE-DATE|-] [BODY-FILE]";

        private static int Main(string[] args)
        {
            string settingsFile = Path.Combine(AppContext.BaseDirectory, "host-settings.json");
            if (args.Length > 1 && args[0] == "--settings")
            {
                settingsFile = args[1];
                args = args.Skip(2).ToArray();
            }
            if (args.Length < 2 || args.Length > 4)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            try
            {
                HostSettings settings = HostSettings.Load(settingsFile);
                string referenceDate = args.Length > 2 && args[2] != "-" ? args[2] : null;
                string body = args.Length > 3 ? File.ReadAllText(args[3]) : null;
                using (var host = new ServiceBusHost(settings, settings.Assemblies.Select(Assembly.Load)))
                {
                    host.Start();
                    Reply reply = host.Send(args[0], args[1], referenceDate, body);
                    Console.WriteLine(reply.ToJson());
                    return reply.Stopped ? 1 : 0;
                }
            }
            catch (Exception exception)
            {
                Console.Error.WriteLine(exception.Message);
                return 2;
            }
        }
    }
}
