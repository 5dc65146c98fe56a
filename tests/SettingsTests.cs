using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

namespace cysadex.Tests
{
    // Jobs 13 (useful links), 14 (CGU) and 15 (settings: default view, colour per type, iCal sync, profile).
    [Collection("school")]
    public class SettingsTests
    {
        readonly School school;
        public SettingsTests(School school) => this.school = school;

        static readonly JsonNode Data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
        static readonly string[] SignIn = School.SignIn("jdupont", "soleil26", 3);
        static string[] Then(params string[] commands) => SignIn.Concat(commands).ToArray();

        [Fact]
        public void UsefulLinksAreTheSchoolsAndOpen()
        {
            var links = Data["LIST_FAVORIS"].AsObject().ToList();
            var last = links.Last();
            var transcript = school.Run(School.NewPhoneFolder(), Then("menu", "tap Liens utiles", "wait 2", "show", "tap " + last.Key));
            foreach (var link in links) Assert.Contains("- " + link.Key + "\n", transcript);
            Assert.Contains("opened: " + (string)last.Value, School.LastScreen(transcript));
        }

        [Fact]
        public void CguShowsTheClientsTerms()
        {
            var client = Data["clients"].AsArray().First(c => (string)c["client_id"] == "CYSADEX");
            var text = Regex.Replace(Regex.Replace((string)client["cgu"], "<[^>]*>", " "), @"\s+", " ").Trim();
            var screen = School.LastScreen(school.Run(School.NewPhoneFolder(), Then("menu", "tap CGU", "show")));
            Assert.Contains("== CGU ==", screen);
            Assert.Contains(text, screen);
        }

        // Week as default view, TD in red, a bad then a good iCal address; after a restart the agenda opens
        // (and the menu's agenda) in week view with the TD lessons in red, the others not, and the iCal events among the lessons.
        [Fact]
        public void SettingsShapeTheAgenda()
        {
            var folder = School.NewPhoneFolder();
            var settings = school.Run(folder, Then("menu", "tap settings", "tap Semaine", "tap TD", "pick listviewcolors #ff1313", "wait 1",
                "tap Synchroniser un autre calendrier", "type link " + school.Url + "ical/absent.ics", "tap OK", "wait 4", "show", "answer OK",
                "type link " + school.Url.Replace("http://", "webcal://") + "ical/ecole.ics", "tap OK", "wait 4", "show"));
            var sync = School.LastScreen(settings);
            Assert.Contains("Synchro ne marche pas !", settings.Substring(0, settings.Length - sync.Length));
            Assert.Contains("Synchro ok!", sync);
            Assert.Contains("[Button: Désactiver]", sync);

            var transcript = school.Run(folder, "push AGENDA Nouveau", "notification", "wait 6", "show");
            var screen = School.LastScreen(transcript);
            Assert.Contains("[Segments segmentControl: Jour / *Sem.* / Mois]", screen);
            var lines = screen.Split('\n');
            var first = DateTime.ParseExact(Regex.Match(screen, @"\((\d{4}-\d\d-\d\d)\)").Groups[1].Value, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            var groups = Data["students"].AsArray().First(s => (string)s["login"] == "jdupont")["groupes"].AsArray().Select(g => (string)g).ToList();
            var week = Data["lessons"].AsArray().Where(l => groups.Contains((string)l["groupe_de_classe"]))
                .Select(l => (start: DateTime.ParseExact((string)l["date_start"], "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture),
                              end: DateTime.ParseExact((string)l["date_end"], "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture), l))
                .Where(x => x.start >= first && x.start < first.AddDays(7)).ToList();
            Assert.Contains(week, x => (string)x.l["type"] == "TD");
            foreach (var (start, end, l) in week)
            {
                var line = lines.First(s => s.Contains(start.ToString("HH:mm") + "-" + end.ToString("HH:mm")) && s.Contains((string)l["title"]) && s.Contains((string)l["salle"]));
                Assert.Equal((string)l["type"] == "TD", line.EndsWith("(#ff1313)"));
            }
            Assert.Contains(", Week]", School.LastScreen(school.Run(folder, "menu", "tap Agenda", "show")));
            var ics = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ecole.ics"));
            foreach (Match summary in Regex.Matches(ics, @"^SUMMARY:(.*?)\r?$", RegexOptions.Multiline))
                Assert.Contains(lines, s => s.Contains(" " + summary.Groups[1].Value + " (#"));
        }

        [Fact]
        public void ProfileNameAndPhotoAreKeptAfterARestart()
        {
            var folder = School.NewPhoneFolder();
            var picture = Path.Combine(folder, "picked.png");
            File.WriteAllBytes(picture, Enumerable.Range(0, 300).Select(i => (byte)i).ToArray());
            school.Run(folder, Then("menu", "tap settings", "tap profileStack", "tap modifier", "photo " + picture, "wait 1"));

            var screen = School.LastScreen(school.Run(folder, "menu", "tap settings", "tap profileStack", "wait 1", "show"));
            var student = Data["students"].AsArray().First(s => (string)s["login"] == "jdupont");
            Assert.Contains("== Mon compte ==", screen);
            Assert.Contains((string)student["name"] + " " + (string)student["surname"], screen);
            Assert.Contains("[Image photo: 300 bytes]", screen);
            Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(Path.Combine(folder, "images", "profile.png")));
        }
    }
}
