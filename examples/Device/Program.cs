// The device, driven from stdin: starts the app (its launcher activity) and runs one command a line, printing
// the screen after each: screen, tap <id>, type <id> <text>, item <id> <n>, menu, back, web <id> <url>,
// gps <lat> <lng>, scan <text>, photo <file>, wait, quit. Crashes and binding warnings go to stderr.
// The app reads its settings (LORVONIA_API_URL etc.) from the environment.
using System;
using Lorvonia.Host;

static class Program
{
    static int Main()
    {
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

        return 0;
    }
}
