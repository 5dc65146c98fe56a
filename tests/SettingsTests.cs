/*
 * These tests cover useful links, the CGU text and the settings, comparing the device's output
 * with data.json and ecole.ics. Every test signs in as jdupont with a three-second wait and then
 * appends its own commands through Then. SettingsShapeTheAgenda needs two runs in order on one
 * folder: the first saves the settings and syncs a calendar from a second School that is stopped
 * afterwards, and the second run must rebuild the agenda from what the first one stored.
 */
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
            // Each key is a link's name and each value its address. The last link is tapped last,
            // so its "opened:" line falls on the final screen.
            var links = Data["LIST_FAVORIS"].AsObject().ToList();
            var last = links.Last();
            // Intranet's address is not absolute: tapping it opens nothing.
            var transcript = school.Run(School.NewPhoneFolder(), Then("menu", "tap Liens utiles", "wait 2", "show", "tap Intranet", "tap " + last.Key));
            foreach (var link in links) Assert.Contains("- " + link.Key + "\n", transcript);
            Assert.Contains("opened: " + (string)last.Value, School.LastScreen(transcript));
            // This is checked over the whole transcript, so tapping Intranet must print no opened
            // line at any point.
            Assert.DoesNotContain("opened: intranet", transcript);
        }

        [Fact]
        public void CguShowsTheClientsTerms()
        {
            var client = Data["clients"].AsArray().First(c => (string)c["client_id"] == "CYSADEX");
            // Tags become spaces and runs of whitespace collapse to one space, so
            // "<p>A</p><p>B</p>" becomes "A B", matching the printed text.
            var text = Regex.Replace(Regex.Replace((string)client["cgu"], "<[^>]*>", " "), @"\s+", " ").Trim();
            var run = school.Run(School.NewPhoneFolder(), Then("menu", "tap CGU", "show", "tap arrow", "show"));
            // Cutting at the CGU heading keeps dashboard text that came earlier out of the search.
            var screen = run.Substring(run.IndexOf("== CGU ==", StringComparison.Ordinal));
            Assert.Contains(text, screen);
            Assert.StartsWith("== CGU ==\n[<-]\n", screen);
            // The arrow pops back to the menu's page, the root of the stack, which has no arrow.
            Assert.StartsWith("== Accueil ==\n", School.LastScreen(run));
            Assert.DoesNotContain("[<-]", School.LastScreen(run));
        }

        // Week as default view, TD in red, other events in yellow, a bad then a good iCal address; back through the arrows, the menu's agenda
        // opens in week view. After a restart the agenda opens in week view, and the week of 2026-12-15 has the TD lessons
        // in red, the others not, and the iCal events in yellow among the lessons, from the copy kept at sync once their server is gone.
        [Fact]
        public void SettingsShapeTheAgenda()
        {
            var folder = School.NewPhoneFolder();
            string settings;
            // The ical server lives only for this first run. Once disposed, the later run can only
            // show its events from the copy kept at sync. The first link points at the main school
            // and is expected to fail; the second uses the webcal scheme on the ical server's
            // address.
            using (var ical = new School())
                settings = school.Run(folder, Then("menu", "tap settings", "tap Semaine", "tap TD", "pick listviewcolors #ff1313", "wait 1", "tap Autre", "pick listviewcolors #eee613", "wait 1",
                "tap Synchroniser un autre calendrier", "type link " + school.Url + "ical/absent.ics", "tap OK", "wait 4", "show", "answer OK",
                "type link " + ical.Url.Replace("http://", "webcal://") + "ical/ecole.ics", "tap OK", "wait 4", "show",
                "tap arrow", "tap arrow", "menu", "tap Agenda", "show"));
            // This keeps the transcript up to the newline before the first arrow tap, so
            // LastScreen gives the screen after the second OK. The part before it must hold the
            // failure message.
            var synced = settings.Substring(0, settings.IndexOf("\n> tap arrow", StringComparison.Ordinal) + 1);
            var sync = School.LastScreen(synced);
            Assert.Contains("Synchro ne marche pas !", synced.Substring(0, synced.Length - sync.Length));
            Assert.Contains("Synchro ok!", sync);
            Assert.Contains("[Button: Désactiver]", sync);
            // The agenda opened from the menu at the end of the first run reports week view.
            Assert.Contains(", Week]", School.LastScreen(settings));

            // This is a restart on the same folder. A tapped AGENDA push opens the agenda, and the
            // segment and calendar picks then move to the week of 2026-12-15.
            var transcript = school.Run(folder, "push AGENDA Nouveau", "notification", "wait 6", "show",
                "pick segmentControl 2", "pick calendar 2026-12-15", "pick segmentControl 1", "show");
            var screen = School.LastScreen(transcript);
            // The screen shown before the first pick must already have the week segment selected,
            // which proves the saved default view is used.
            Assert.Contains("[Segments segmentControl: Jour / *Sem.* / Mois]", School.LastScreen(transcript.Substring(0, transcript.IndexOf("\n> pick", StringComparison.Ordinal) + 1)));
            var lines = screen.Split('\n');
            // The first "(yyyy-MM-dd)" date on the screen is taken as the week's first day.
            // Lessons of jdupont's groups starting within the seven days from it are expected.
            var first = DateTime.ParseExact(Regex.Match(screen, @"\((\d{4}-\d\d-\d\d)\)").Groups[1].Value, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            var groups = Data["students"].AsArray().First(s => (string)s["login"] == "jdupont")["groupes"].AsArray().Select(g => (string)g).ToList();
            var week = Data["lessons"].AsArray().Where(l => groups.Contains((string)l["groupe_de_classe"]))
                .Select(l => (start: DateTime.ParseExact((string)l["date_start"], "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture),
                              end: DateTime.ParseExact((string)l["date_end"], "yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture), l))
                .Where(x => x.start >= first && x.start < first.AddDays(7)).ToList();
            // At least one TD must fall in the week, so the red check below cannot pass without
            // checking anything.
            Assert.Contains(week, x => (string)x.l["type"] == "TD");
            foreach (var (start, end, l) in week)
            {
                // First throws if a lesson's time range, title and room are not together on a
                // line, so every lesson of the week must be printed.
                var line = lines.First(s => s.Contains(start.ToString("HH:mm") + "-" + end.ToString("HH:mm")) && s.Contains((string)l["title"]) && s.Contains((string)l["salle"]));
                // Only TD lines end in the red colour; any other type ending in red fails too.
                Assert.Equal((string)l["type"] == "TD", line.EndsWith("(#ff1313)"));
            }
            var ics = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ecole.ics"));
            // Each SUMMARY in ecole.ics must appear as an event followed by the yellow colour.
            foreach (Match summary in Regex.Matches(ics, @"^SUMMARY:(.*?)\r?$", RegexOptions.Multiline))
                Assert.Contains(lines, s => s.Contains(" " + summary.Groups[1].Value + " (#eee613)"));
        }

        [Fact]
        public void ProfileNameAndPhotoAreKeptAfterARestart()
        {
            var folder = School.NewPhoneFolder();
            var picture = Path.Combine(folder, "picked.png");
            // Three hundred bytes whose values wrap back to 0 after 255; the size is what the
            // image line reports.
            File.WriteAllBytes(picture, Enumerable.Range(0, 300).Select(i => (byte)i).ToArray());
            // The photo is set in one run and checked in a separate run, so it must survive the
            // restart.
            school.Run(folder, Then("menu", "tap settings", "tap profileStack", "tap modifier", "photo " + picture, "wait 1"));

            var screen = School.LastScreen(school.Run(folder, "menu", "tap settings", "tap profileStack", "wait 1", "show"));
            var student = Data["students"].AsArray().First(s => (string)s["login"] == "jdupont");
            Assert.Contains("== Mon compte ==", screen);
            Assert.Contains((string)student["name"] + " " + (string)student["surname"], screen);
            Assert.Contains("[Image photo: 300 bytes]", screen);
            // The picked file must be copied byte for byte to images/profile.png inside the phone
            // folder.
            Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(Path.Combine(folder, "images", "profile.png")));
        }
    }
}
