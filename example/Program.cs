using System;

namespace Example
{
    /// <summary>
    /// The start: boots the game as its graph would, then reads one command a line from standard
    /// input. Options: --device ID (log in as that device), --title FILE (another title data file).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string device = "device-local";
            string title = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--device")
                {
                    device = args[i + 1];
                }
                else if (args[i] == "--title")
                {
                    title = args[i + 1];
                }
                else
                {
                    Console.Error.WriteLine("usage: Example [--device ID] [--title FILE]");
                    return 2;
                }
            }

            var app = new App(Console.Out, device, title);
            app.Boot();
            Console.Out.WriteLine("Type 'help' for the commands.");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                {
                    break;
                }
                app.Execute(line);
            }
            return 0;
        }
    }
}
