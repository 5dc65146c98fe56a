using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace cysadex.Tests
{
    // Jobs 11 and 12 on the data file's jdupont, who has unread notifications in every category.
    [Collection("school")]
    public class NotificationsTests
    {
        readonly School school;
        public NotificationsTests(School school) => this.school = school;

        static readonly string[] SignIn = School.SignIn("jdupont", "soleil26");
        static readonly JObject Data = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));

        static JToken[] Unread(string type) =>
            Data["notifications"].Where(n => (string)n["login"] == "jdupont" && (string)n["type"] == type && !(bool)n["read"]).ToArray();

        static string Tab(string name, int count) => "[Button: " + name + "]\n" + (count > 0 ? count + "\n" : "");

        [Fact]
        public void TabsShowUnreadCountsAndOpeningAMarkOrALessonLowersItsCount()
        {
            // Reads are kept by the server: a server of its own, so that other tests' reads leave the counts as the data file has them.
            using var own = new School();
            var mark = Unread("MARKS").First();
            var m = Data["marks"].First(x => (string)x["mark_id"] == (string)mark["ref"]);
            var ev = Data["evaluations"].First(x => (string)x["evaluation_id"] == (string)m["evaluation_id"]);
            var run = own.Run(School.NewPhoneFolder(), SignIn.Concat(new[] { "menu", "tap Evénements", "wait 2", "show",
                "tap Evaluations", "tap " + ev["module_nom"] + " | " + ev["evaluation_effective_date"], "wait 1", "show", "tap closeLayout", "wait 1",
                // The lesson of the unread agenda notification, opened from the agenda rather than from the notification.
                "menu", "tap Agenda", "pick calendar 2026-12-15", "pick list Labo", "wait 2", "tap close", "wait 1", "menu", "tap Evénements", "wait 2", "show" }).ToArray());

            var tabs = run.Substring(run.IndexOf("== Evénements =="));
            foreach (var (name, type) in new[] { ("Agenda", "EVENTS"), ("Absences", "ABSENCES"), ("Evaluations", "MARKS"), ("Evénements", "OTHERS") })
                Assert.Contains(Tab(name, Unread(type).Length), tabs);
            Assert.Contains("== DetailEvaluation ==\n" + ev["module_nom"] + "\n", run);
            var screen = School.LastScreen(run);
            Assert.Contains(Tab("Evaluations", Unread("MARKS").Length - 1), screen);
            Assert.Contains(Tab("Evénements", Unread("OTHERS").Length), screen);
            Assert.Contains(Tab("Agenda", Unread("EVENTS").Length - 1) + "[Button: Absences]", screen);
        }

        [Fact]
        public void ARefreshWhoseServerIsGoneLeavesTheAppOnItsSavedData()
        {
            // Signed in on a server that is then stopped: the saved session keeps that server's address.
            var folder = School.NewPhoneFolder();
            using (var gone = new School())
                gone.Run(folder, SignIn);
            var screen = School.LastScreen(school.Run(folder, "wait 3", "show"));
            Assert.StartsWith(DashboardTests.NextLesson(), screen);
        }

        [Fact]
        public void TokenIsRegisteredWithTheLoginAndATappedPushOpensItsSection()
        {
            var folder = School.NewPhoneFolder();
            var first = school.Run(folder, SignIn);
            Assert.Contains("[Push registration: LogOut]", first);

            var run = school.Run(folder, "push ABSENCES Nouvelle absence enregistrée", "notification", "wait 2", "show");
            Assert.Contains("[Push registration: jdupont]", run);
            Assert.Contains("[Notification: ABSENCES / Nouvelle absence enregistrée]", run);
            Assert.StartsWith("== Absences ==", School.LastScreen(run));
        }
    }
}
