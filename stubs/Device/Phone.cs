// The phone: starts the app's launcher activity as Android would, runs its main loop and plays the user's commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AndroidHost;
using EstimoteSdk;
using Firebase.Messaging;
using WindowsAzure.Messaging;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace TextPhone
{
    public class Phone
    {
        static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(500), Limit = TimeSpan.FromSeconds(20);

        readonly string dataDir;
        readonly TextWriter output;
        readonly StringWriter said = new StringWriter();
        readonly List<object> dialogs = new List<object>();
        List<Page> drawn = new List<Page>();
        int urisSeen;
        List<Host.Posted> notified = new List<Host.Posted>();
        List<Registration> registered = new List<Registration>();

        public Phone(string dataDir, TextWriter output)
        {
            this.dataDir = Path.GetFullPath(dataDir);
            this.output = output;
        }

        /// <summary>Boots the app: its private folder is the data folder, and the launcher activity starts.</summary>
        public void Start()
        {
            Directory.CreateDirectory(dataDir);
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", dataDir); // .NET's SpecialFolder.Personal on Linux
            MainLoop.Attach();
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => dialogs.Add(alert));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, sheet) => dialogs.Add(sheet));
            var launcher = typeof(cysadex.App).Assembly.GetTypes()
                .First(t => t.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true);
            Host.Launch(launcher);
            Settle(Quiet);
            // Firebase issues the device's token once the app is up, and starts the service that hears of it.
            try { Host.StartServiceFor("com.google.firebase.INSTANCE_ID_EVENT"); }
            catch (Exception e) { Crash(e); }
            Settle(Quiet);
        }

        public string Show()
        {
            var app = Application.Current;
            var activity = Host.Current;
            var text = activity == null ? "(home screen)\n"
                : !(activity is FormsAppCompatActivity) || app?.MainPage == null ? "== " + activity.GetType().GetCustomAttribute<Android.App.ActivityAttribute>()?.Label + " ==\n"
                : Screen.Of(app).ToString();
            foreach (var dialog in dialogs)
                text += dialog is AlertArguments a
                    ? "[Alert: " + a.Title + " / " + a.Message + " / " + string.Join(", ", new[] { a.Accept, a.Cancel }.Where(b => b != null)) + "]\n"
                    : Sheet((ActionSheetArguments)dialog);
            return Say(text);
        }

        static string Sheet(ActionSheetArguments s) =>
            "[Alert: " + s.Title + " / " + string.Join(", ", (s.Buttons ?? new string[0]).Concat(new[] { s.Destruction, s.Cancel }).Where(b => b != null)) + "]\n";

        /// <summary>Runs one command, then the main loop until it is idle; returns what was printed.</summary>
        public string Do(string command)
        {
            // The command's output is cut from the shared log from this length on, so all that Say
            // writes during it is returned, crash lines and settle notices included.
            var start = said.GetStringBuilder().Length;
            var parts = command.Trim().Split(new[] { ' ' }, 2);
            var verb = parts[0];
            var rest = parts.Length > 1 ? parts[1].Trim() : "";
            var args = rest.Split(new[] { ' ' }, 2);
            var tail = args.Length > 1 ? args[1] : "";
            var wait = Quiet;
            try
            {
                switch (verb)
                {
                    case "show": Show(); break;
                    case "tap": Touch(rest, s => s.Tap, s => s.Tap()); break;
                    case "type": Touch(args[0], s => s.Type, s => s.Type(tail)); break;
                    case "pick": Touch(args[0], s => s.Pick, s => s.Pick(tail)); break;
                    case "menu": Menu(); break;
                    case "back": Host.Current?.OnBackPressed(); break;
                    case "answer": Answer(rest); break;
                    case "push": Push(args[0], tail); break;
                    case "notification":
                        if (Host.Notifications.Count == 0) Say("no notification\n");
                        else Host.Tap(Host.Notifications[Host.Notifications.Count - 1]);
                        break;
                    case "beacon": BeaconManager.BeaconInRange(rest); break;
                    case "photo":
                        if (Host.Pending == null) Say("no picture asked for\n");
                        else Host.DeliverResult(Android.App.Result.Ok, "file://" + Path.GetFullPath(rest));
                        break;
                    case "rotate": Host.Rotate(); break;
                    // Seconds are parsed with the invariant culture, so "1.5" means a second and a
                    // half on any machine; the loop runs that long before settling.
                    case "wait": wait = TimeSpan.FromSeconds(double.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)); break;
                    case "quit": Application.Current?.SendSleep(); break;
                    default: Say("unknown command: " + verb + "\n"); break;
                }
            }
            catch (Exception e) { Crash(e); }
            if (verb == "wait") Run(wait);
            Settle(Quiet);
            return said.GetStringBuilder().ToString(start, said.GetStringBuilder().Length - start);
        }

        // The first spot that answers to the name: its x:Name, then its text.
        void Touch(string name, Func<Spot, Delegate> able, Action<Spot> act)
        {
            var app = Application.Current;
            // Only Forms screens are searched; on any other activity nothing can be touched.
            var spots = Host.Current is FormsAppCompatActivity && app?.MainPage != null
                ? Screen.Of(app).Spots.Where(s => able(s) != null).ToList() : new List<Spot>();
            // Tried in order, each ignoring case: exact name, exact trimmed text, text containing
            // the word, then kind containing it.
            var spot = spots.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? spots.FirstOrDefault(s => string.Equals(s.Text?.Trim(), name, StringComparison.OrdinalIgnoreCase))
                ?? spots.FirstOrDefault(s => s.Text != null && s.Text.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                ?? spots.FirstOrDefault(s => s.Kind != null && s.Kind.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0);
            if (spot == null) Say("nothing to touch: " + name + "\n");
            else act(spot);
        }

        void Menu()
        {
            var flyout = Application.Current?.MainPage == null ? null : Screen.Drawn(Application.Current).OfType<FlyoutPage>().LastOrDefault();
            if (flyout == null) Say("no menu here\n");
            else flyout.IsPresented = !flyout.IsPresented;
        }

        // An incoming push, as the notification hub sends it: a data message with a title and a message.
        void Push(string title, string message)
        {
            var service = (FirebaseMessagingService)Host.StartServiceFor("com.google.firebase.MESSAGING_EVENT");
            service.OnMessageReceived(new RemoteMessage("hub", new Dictionary<string, string> { ["title"] = title, ["message"] = message }));
        }

        void Answer(string button)
        {
            if (Host.Dialog != null) { Host.AnswerDialog(button); return; }
            var dialog = dialogs.LastOrDefault();
            if (dialog == null) { Say("no alert open\n"); return; }
            dialogs.Remove(dialog);
            // Any answer but Accept, even one matching no button, gives false; a sheet answer
            // matching no button gives Cancel, where a device offers only the shown buttons.
            if (dialog is AlertArguments alert)
                alert.SetResult(string.Equals(button, alert.Accept, StringComparison.OrdinalIgnoreCase));
            else
            {
                var sheet = (ActionSheetArguments)dialog;
                var all = (sheet.Buttons ?? new string[0]).Concat(new[] { sheet.Destruction, sheet.Cancel }).Where(b => b != null);
                sheet.SetResult(all.FirstOrDefault(b => string.Equals(b, button, StringComparison.OrdinalIgnoreCase)) ?? sheet.Cancel);
            }
        }

        void Run(TimeSpan span)
        {
            var end = DateTime.UtcNow + span;
            while (DateTime.UtcNow < end)
                try { MainLoop.Run(end - DateTime.UtcNow); }
                catch (Exception e) { Crash(e); }
        }

        // Runs the loop until idle, giving pages their Appearing/Disappearing as the screen changes.
        void Settle(TimeSpan quiet)
        {
            // At most 20 rounds of run-then-redraw, so a screen that keeps changing is left
            // unsettled rather than looping forever.
            for (int round = 0; round < 20; round++)
            {
                try { MainLoop.RunUntilIdle(quiet, Limit); }
                catch (Exception e) { Crash(e); continue; }
                if (!Redraw()) break;
            }
            foreach (var uri in AndroidPlatformServices.OpenedUris.Skip(urisSeen)) Say("opened: " + uri + "\n");
            urisSeen = AndroidPlatformServices.OpenedUris.Count;
            foreach (var posted in Host.Notifications.Where(p => !notified.Contains(p))) Say("[Notification: " + posted.Title + " / " + posted.Text + "]\n");
            notified = Host.Notifications.ToList();
            foreach (var r in NotificationHub.Registrations.Where(r => !registered.Contains(r))) Say("[Push registration: " + string.Join(", ", r.Tags) + "]\n");
            registered = NotificationHub.Registrations.ToList();
        }

        // What a renderer does when the pages on screen change; false when nothing changed.
        bool Redraw()
        {
            var app = Application.Current;
            var now = app?.MainPage == null ? new List<Page>() : Screen.Drawn(app);
            if (now.SequenceEqual(drawn)) return false;
            // Leaving pages get Disappearing, newest first, before arriving pages get Appearing.
            var gone = drawn.Where(p => !now.Contains(p)).Reverse().ToList();
            var come = now.Where(p => !drawn.Contains(p)).ToList();
            drawn = now;
            try
            {
                foreach (var page in gone) page.SendDisappearing();
                foreach (var page in come) { page.IsPlatformEnabled = true; page.SendAppearing(); }
            }
            catch (Exception e) { Crash(e); }
            return true;
        }

        void Crash(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            Say("[Crash: " + e.GetType().Name + ": " + e.Message + "]\n");
            Console.Error.WriteLine(e);
        }

        string Say(string text)
        {
            said.Write(text);
            output.Write(text);
            output.Flush();
            return text;
        }
    }
}
