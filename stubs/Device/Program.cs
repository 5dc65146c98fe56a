// The device program: `Device [--data DIR]` boots the app, prints its first screen, then plays one command a line from standard input.
using System;
using System.IO;

namespace TextPhone
{
    static class Program
    {
        static void Main(string[] args)
        {
            var data = args.Length > 1 && args[0] == "--data" ? args[1] : Path.Combine(Path.GetTempPath(), "cysadex-phone");
            var screen = Console.Out;
            Console.SetOut(Console.Error); // the app's own logging
            var phone = new Phone(data, screen);
            phone.Start();
            phone.Show();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0) continue;
                if (Console.IsInputRedirected) screen.WriteLine("> " + line.Trim());
                phone.Do(line);
                if (line.Trim() == "quit") return;
            }
            phone.Do("quit");
        }
    }
}
