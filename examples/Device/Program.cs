// The device, driven from stdin: starts the app (its launcher activity) and runs one command a line, printing
// the screen after each: screen, tap <id>, type <id> <text>, item <id> <n>, menu, back, web <id> <url>,
// gps <lat> <lng>, scan <text>, photo <file>, offline, online, wait, quit. Crashes and binding warnings go to stderr.
// The app reads its settings (LORVONIA_API_URL etc.) from the environment; when LORVONIA_API_URL is not set, the
// replacement server (stubs/LorvoniaApi) starts in-process on a free loopback port and the settings point at it,
// with a new empty data folder unless LORVONIA_DATA is set.
using System;
using System.IO;
using Lorvonia.Host;
using LorvoniaApi;

static class Program
{
    static int Main()
    {
        RunningApi server = null;
        string data = null;
        if (Environment.GetEnvironmentVariable("LORVONIA_API_URL") == null)
        {
            server = LorvoniaApiServer.Start();
            server.SetEnvironment();
            if (Environment.GetEnvironmentVariable("LORVONIA_DATA") == null)
            {
                data = Directory.CreateTempSubdirectory("lorvonia-data-").FullName;
                Environment.SetEnvironmentVariable("LORVONIA_DATA", data);
            }
        }

        using (server)
        using (var host = new DeviceHost { Log = Console.Error })
        {
            host.Start();
            Console.Write(host.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }

                Console.WriteLine("> " + line.Trim());
                var screen = host.Execute(line);
                if (screen == null)
                {
                    break;
                }

                Console.Write(screen);
            }
        }

        if (data != null)
        {
            Directory.Delete(data, true);
        }

        return 0;
    }
}
