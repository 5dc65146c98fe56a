/*
 * These tests check the dashboard and menu by running the device against the shared school API
 * fixture and comparing its printed screens with values from data.json. The absence, mark and
 * notification tiles are fixed text in Tiles. The upcoming lesson depends on the clock, so
 * NextLesson works it out again from the data file and the current time; NotificationsTests also
 * uses it. The offline test needs its order: one online run saves the answers in the folder, then
 * a run with no network must show them.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

namespace cysadex.Tests
{
    // Jobs 3 and 4 on the data file for jdupont: his three latest absences are Anglais professionnel (10/12),
    // Réseaux (09/12) and Bases de données (08/12); his three latest marks 16 (11/12), INEXCUSEE (10/12) and
    // 8.75 (04/12); his three newest OTHERS notifications of 14/12, 13/12 and 09/12. The upcoming lesson is
    // computed from the lessons of his groups and the clock.
    [Collection("school")]
    public class DashboardTests
    {
        readonly School school;
        public DashboardTests(School school) => this.school = school;

        /// <summary>
        /// Four commands that fill the sign-in page and then wait the default two seconds for the
        /// dashboard to load.
        /// </summary>
        static readonly string[] SignIn = School.SignIn("jdupont", "soleil26");

        /// <summary>
        /// Nine lines in screen order: three absences, three marks, three notifications. The
        /// trailing "\n" makes Contains match them as one block in this order, with the last line
        /// complete too.
        /// </summary>
        static readonly string Tiles = string.Join("\n",
            "Anglais professionnel - TD - 10:00 à 12:00 du 10/12/2026",
            "Réseaux - CM - 08:30 à 10:30 du 09/12/2026",
            "Bases de données - TP - 09:00 à 12:00 du 08/12/2026",
            "Algorithmique avancée : PROJET 16/20 - 11/12/2026",
            "Anglais professionnel : ORAL INEXCUSEE/20 - 10/12/2026",
            "Réseaux : EXAMEN 8.75/20 - 04/12/2026",
            "Nouveaux horaires de la bibliothèque - 14/12/2026 08:00",
            "Fermeture de l'école du 25/12 au 03/01 - 13/12/2026 09:30",
            "Forum des entreprises le 20/01 en Amphi 1 - 09/12/2026 14:00") + "\n";

        // The first upcoming lesson as the dashboard writes it: its French date heading, then its line; "Aucun élément" when none is left.
        internal static string NextLesson()
        {
            // data.json is read from the test output folder, the same file the School fixture
            // serves.
            var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
            var groups = data["students"].AsArray().First(s => (string)s["login"] == "jdupont")["groupes"].AsArray().Select(g => (string)g).ToList();
            // Lesson times are stored as compact timestamps; for example "20261214T100000" parses
            // to 14 December 2026 at 10:00.
            DateTime At(JsonNode l, string key) => DateTime.ParseExact((string)l[key], "yyyyMMddTHHmmss", CultureInfo.InvariantCulture);
            // A lesson still counts while it has not ended (end >= now), so a lesson in progress
            // is still "next". Among those, the earliest start wins.
            var next = data["lessons"].AsArray().Where(l => groups.Contains((string)l["groupe_de_classe"]) && At(l, "date_end") >= DateTime.Now)
                .OrderBy(l => At(l, "date_start")).FirstOrDefault();
            if (next == null) return "== Accueil ==\nAucun élément\n";
            DateTime start = At(next, "date_start"), end = At(next, "date_end");
            // "D" in fr-FR writes the long French date, such as "lundi 14 décembre 2026". The
            // hours become "10H00 - 12H00 : title - type - room".
            return "== Accueil ==\n" + start.ToString("D", new CultureInfo("fr-FR")) + "\n" + start.ToString("HH'H'mm") + " - " + end.ToString("HH'H'mm")
                + " : " + next["title"] + " - " + next["type"] + " - " + next["salle"] + "\n";
        }

        [Fact]
        public void ACorrectedAverageMarkIsListedWithTheOthers()
        {
            // lbernard's only mark, on EVAL6, is the corrected-average text.
            var screen = School.LastScreen(school.Run(School.NewPhoneFolder(), School.SignIn("lbernard", "riviere29").Concat(new[] { "show" }).ToArray()));
            // The trailing newline makes this a whole line, so a longer mark text would not match.
            Assert.Contains("Statistiques : SYNTHESE _/20 - 12/12/2026\n", screen);
        }

        [Fact]
        public void EachMenuEntryShowsItsSection()
        {
            // Each section is reached from the menu and printed with its own show, so the headings
            // appear in tap order.
            var run = school.Run(School.NewPhoneFolder(), SignIn.Concat(new[] { "menu", "tap Agenda", "show", "menu", "tap Absences", "show",
                "menu", "tap Evaluations", "show", "menu", "tap Evénements", "show", "menu", "tap Liens utiles", "show", "menu", "tap Accueil", "show",
                "menu", "tap settings", "show" }).ToArray());
            // Skip(1) drops the first heading in the transcript, which is printed before the first
            // show. The exact match that follows fails if any section heading is missing, extra or
            // out of order.
            var titles = string.Join(" ", run.Split('\n').Where(l => l.StartsWith("== ")).Skip(1));
            Assert.Equal("== Agenda == == Absences == == Evaluations == == Evénements == == Liens utiles == == Accueil == == Paramètres ==", titles);
            // These two lines are searched in the whole run, not in one particular screen.
            Assert.Contains("- Bibliothèque\n", run);
            Assert.Contains("- Changement de salle | INF302 |", run);

            var cgu = school.Run(School.NewPhoneFolder(), SignIn.Concat(new[] { "menu", "tap CGU", "show" }).ToArray());
            Assert.Contains("== CGU ==", School.LastScreen(cgu));
            Assert.Contains("L'émargement par signature engage l'étudiant", School.LastScreen(cgu));
        }

        [Fact]
        public void DashboardShowsTheServersLessonsAbsencesMarksAndNotifications()
        {
            var screen = School.LastScreen(school.Run(School.NewPhoneFolder(), SignIn.Concat(new[] { "show" }).ToArray()));
            // StartsWith checks that the screen opens with the upcoming-lesson heading and line,
            // before any tile.
            Assert.StartsWith(NextLesson(), screen);
            Assert.Contains(Tiles, screen);
        }

        [Fact]
        public void OfflineTheDashboardShowsTheStoredAnswers()
        {
            var folder = School.NewPhoneFolder();
            school.Run(folder, SignIn);
            // The second run reuses the folder with offline set, so the device has no network and
            // can only show what the first run stored.
            var screen = school.Run(folder, true);
            Assert.Contains(NextLesson(), screen);
            Assert.Contains(Tiles, screen);
        }
    }
}
