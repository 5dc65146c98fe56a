/*
 * UI tests of the agenda screens. They sign in as a student through School.Run's scripted commands
 * and compare the printed screens with text built from the lessons in data.json, so the expected
 * titles, rooms and times follow the data rather than being written out. Lessons and Time rebuild
 * what a screen should print for jdupont on a given day. The week-view test runs three times on
 * one phone folder, so that the week-mode setting and a colour change carry into the later runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

namespace cysadex.Tests
{
    // Jobs 5, 6 and 7 on jdupont's lessons in data.json (groups L3-INFO and L3-INFO-G1, lessons from 07/12/2026
    // to 08/01/2027). The native views open on an agenda push ("AGENDA") through MainActivity's goToAgenda.
    [Collection("school")]
    public class AgendaTests
    {
        readonly School school;
        public AgendaTests(School school) => this.school = school;

        static readonly string[] SignIn = School.SignIn("jdupont", "soleil26");

        // jdupont's lessons starting on the day (yyyyMMdd), earliest first.
        static List<JsonNode> Lessons(string day)
        {
            var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
            var groups = data["students"].AsArray().First(s => (string)s["login"] == "jdupont")["groupes"].AsArray().Select(g => (string)g).ToList();
            return data["lessons"].AsArray().Where(l => groups.Contains((string)l["groupe_de_classe"]) && ((string)l["date_start"]).StartsWith(day))
                .OrderBy(l => (string)l["date_start"]).ToList();
        }

        /// <summary>
        /// Cuts HH:mm out of a yyyyMMdd'T'HHmmss stamp: characters 9 and 10 are the hour and 11 and
        /// 12 the minutes. For example, a stamp ending in T083000 gives 08:30.
        /// </summary>
        static string Time(JsonNode l, string key) => ((string)l[key]).Substring(9, 2) + ":" + ((string)l[key]).Substring(11, 2);

        [Fact]
        public void CalendarListsThePickedDaysLessonsAndOpensOne()
        {
            var lessons = Lessons("20261215");
            var run = school.Run(School.NewPhoneFolder(), SignIn.Concat(new[] { "menu", "tap Agenda", "pick calendar 2026-12-15", "show",
                "tap " + (string)lessons[0]["title"], "show" }).ToArray());
            var agenda = run.Substring(run.LastIndexOf("== Agenda ==", StringComparison.Ordinal));
            // The expected text starts with the calendar line, showing the picked date in Month
            // mode. Next comes each lesson, indented, as start-end and title. Then the list rows
            // follow, with title, module, the "Classe :" label, room, start and end, in the order
            // Lessons gives, earliest first.
            Assert.Contains("[Calendar calendar: 2026-12-15, Month]\n" + string.Concat(lessons.Select(l => "  " + Time(l, "date_start") + "-" + Time(l, "date_end") + " " + (string)l["title"] + "\n"))
                + string.Concat(lessons.Select(l => "- " + (string)l["title"] + " | " + (string)l["module"] + " | Classe : | " + (string)l["salle"] + " | " + Time(l, "date_start") + " | " + Time(l, "date_end") + "\n")), agenda);
            Assert.StartsWith("== DetailPage ==\n" + (string)lessons[0]["title"] + "\n" + (string)lessons[0]["module"], School.LastScreen(run));
        }

        [Fact]
        public void AStudentWhoseLessonsAreAllInOneWeekGetsHisAgenda()
        {
            // lbernard (group M1-DATA) has two lessons, on 16 and 17/12/2026.
            var screen = School.LastScreen(school.Run(School.NewPhoneFolder(), School.SignIn("lbernard", "riviere29")
                .Concat(new[] { "menu", "tap Agenda", "pick calendar 2026-12-16", "show" }).ToArray()));
            // The agenda must open on the picked day's first lesson, even though all of this
            // student's lessons fall within one week.
            Assert.StartsWith("== Agenda ==\n[Calendar calendar: 2026-12-16, Month]\n  09:00-11:00 Statistiques\n", screen);
        }

        [Fact]
        public void WeekViewShowsTheWeeksLessonsAndReloadsAfterAColourChange()
        {
            var folder = School.NewPhoneFolder();
            // This first run only stores week mode in the settings. The later runs reuse the same
            // folder, so the app opens the agenda in week mode.
            school.Run(folder, SignIn.Concat(new[] { "menu", "tap settings", "tap Semaine" }).ToArray());
            // Opened in week mode, then the TD colour changed: the page reloads its events.
            var change = school.Run(folder, "push AGENDA Cours", "notification", "wait 1", "menu", "tap settings", "tap TD", "tap #ea4467", "wait 1");
            // The only check here is that no crash occurs. Whether the events really reloaded is
            // checked later, through the TD colour in the week view.
            Assert.DoesNotContain("[Crash", change);

            // Index 2 of the segment control is Mois and index 1 is Sem., as the segment line
            // checked at the end shows. The run therefore shows the month view of the picked day
            // first, then switches to the week view.
            var run = school.Run(folder, "push AGENDA Cours", "notification", "wait 1", "pick segmentControl 2", "pick calendar 2026-12-15", "show", "pick segmentControl 1", "show");
            var screen = School.LastScreen(run);
            var tp = Lessons("20261215")[0];
            // Month: the picked day's lessons on the calendar and in the inline list (MyInlineEventsAdapter).
            Assert.Contains("[Calendar: 2026-12-15]\n  " + Time(tp, "date_start") + "-" + Time(tp, "date_end") + " " + (string)tp["title"] + " (#f87a35)\n- " + Time(tp, "date_start") + " | "
                + Time(tp, "date_end") + " | " + (string)tp["title"] + " | " + (string)tp["module"] + "   | Salle : " + (string)tp["salle"] + "\n", run);
            // Week: Monday to Sunday of the picked day, each lesson in its type's colour (TD as just chosen).
            var colours = new Dictionary<string, string> { ["CM"] = "#5078ec", ["TD"] = "#ea4467", ["TP"] = "#f87a35" };
            var week = "[Week: 7 days]\n";
            // Builds the expected week: seven days from the Monday of the picked day's week, with
            // an exclusive end bound. Each day is a header line followed by that day's lessons in
            // start order.
            for (var day = new DateTime(2026, 12, 14); day < new DateTime(2026, 12, 21); day = day.AddDays(1))
            {
                week += day.ToString("dd") + " (" + day.ToString("yyyy-MM-dd") + ")\n";
                foreach (var l in Lessons(day.ToString("yyyyMMdd")))
                    week += "  " + Time(l, "date_start") + "-" + Time(l, "date_end") + " " + Time(l, "date_start") + " - " + Time(l, "date_end") + " - " + (string)l["title"]
                        + " - " + (string)l["module"] + " - Salle : " + (string)l["salle"] + " (" + colours[(string)l["type"]] + ")\n";
            }
            // TD lessons must carry the colour chosen in the second run, while CM and TP keep the
            // colours in the table above.
            Assert.Contains(week, screen);
            Assert.Contains("[Segments segmentControl: Jour / *Sem.* / Mois]", screen);
        }

        [Fact]
        public void LessonDetailsShowTheLessonAndOpenItsLiveLink()
        {
            var lesson = Lessons("20261217")[0];
            var run = school.Run(School.NewPhoneFolder(), SignIn.Concat(new[] { "menu", "tap Agenda", "pick calendar 2026-12-17",
                "tap " + (string)lesson["title"], "show", "tap LiveStatut" }).ToArray());
            // The date line is the French long form (day name, day, abbreviated month, year),
            // followed by the lesson's start and end times.
            Assert.Contains("== DetailPage ==\n" + (string)lesson["title"] + "\n" + (string)lesson["module"] + "\njeudi 17 déc. 2026 - " + Time(lesson, "date_start") + " - " + Time(lesson, "date_end")
                + "\n" + (string)lesson["professeur"] + "\nClasse : " + (string)lesson["salle"] + "\n" + (string)lesson["type"] + "\nGroupe : " + (string)lesson["groupe_de_classe"] + "\n", run);
            // Tapping LiveStatut must open the lesson's live address, which the run prints after
            // "opened: ".
            Assert.Contains("opened: " + (string)lesson["live"], run);
        }
    }
}
