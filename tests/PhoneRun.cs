// Test support: the school API stand-in in-process on a free port, and the device program as its own
// process (the phone), started as the README's start command starts it and fed a list of commands.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace cysadex.Tests
{
    public sealed class School : IDisposable
    {
        readonly WebApplication app;
        public string Url { get; }

        public School()
        {
            var data = Path.Combine(AppContext.BaseDirectory, "data.json");
            app = SchoolApi.Build("--urls", "http://127.0.0.1:0", "--data", data);
            app.StartAsync().Wait();
            Url = app.Urls.First().TrimEnd('/') + "/";
        }

        /// <summary>A fresh data folder for the phone (no saved session).</summary>
        public static string NewPhoneFolder() => Directory.CreateTempSubdirectory("phone").FullName;

        /// <summary>The commands that sign the student in on the sign-in page, then let the dashboard load.</summary>
        public static string[] SignIn(string login, string password, int wait = 2) =>
            new[] { "type identifiant " + login, "type password " + password, "tap Se connecter", "wait " + wait };

        /// <summary>Starts the device on the folder, plays the commands, quits; returns what it printed.</summary>
        public string Run(string folder, params string[] commands) => Run(folder, false, commands);

        /// <summary>As Run; offline, the phone runs on a machine with no network (its own empty network namespace).</summary>
        public string Run(string folder, bool offline, params string[] commands)
        {
            var device = Path.Combine(AppContext.BaseDirectory, "Device.dll");
            var start = new ProcessStartInfo(offline ? "unshare" : "dotnet", $"{(offline ? "-rn dotnet " : "")}\"{device}\" --data \"{folder}\"")
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false
            };
            start.Environment["CYSADEX_ENDPOINT"] = Url;
            start.Environment["CYSADEX_CONFIG_ENDPOINT"] = Url + "clients/student";
            using var process = Process.Start(start);
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            var output = process.StandardOutput.ReadToEndAsync();
            foreach (var command in commands) process.StandardInput.WriteLine(command);
            process.StandardInput.WriteLine("quit");
            process.StandardInput.Close();
            if (!process.WaitForExit(300_000)) { process.Kill(true); throw new TimeoutException(output.IsCompleted ? output.Result : "no output"); }
            return output.Result;
        }

        /// <summary>The screen as printed after the last command of the run.</summary>
        public static string LastScreen(string transcript)
        {
            if (transcript.EndsWith("\n> quit\n", StringComparison.Ordinal)) transcript = transcript.Substring(0, transcript.Length - "> quit\n".Length); // the quit that Run adds
            var at = transcript.LastIndexOf("\n> ", StringComparison.Ordinal);
            var rest = at < 0 ? transcript : transcript.Substring(transcript.IndexOf('\n', at + 1) + 1);
            return rest;
        }

        public void Dispose() => app.StopAsync().Wait();
    }

    [CollectionDefinition("school")]
    public class SchoolCollection : ICollectionFixture<School> { }
}
