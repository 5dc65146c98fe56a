/*
 * UI tests of the absence and mark screens. Each test signs in through School.Run's scripted
 * commands on a fresh phone folder, walks the menus and filters, and checks the printed screens
 * against values in the data file. Two of the tests also read the server's unread count for one
 * notification type before and after the run, through Unread, and expect opening one item to lower
 * that count by exactly one.
 */
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace cysadex.Tests
{
    // Jobs 9 and 10 on the data file: mmartin is absent from EV105 (Bases de données, TP, 3h, EXCUSEE) and
    // EV106 (Réseaux, CM, 2h, RETARD, notification N713 unread); her ORAL mark in Anglais professionnel is
    // 16 among 16 and 14 (notification N712 unread). jdupont is absent from both lessons of 07/12 in
    // Algorithmique avancée (CM and TD).
    [Collection("school")]
    public class AbsencesMarksTests
    {
        readonly School school;
        public AbsencesMarksTests(School school) => this.school = school;

        static readonly string[] SignIn = School.SignIn("mmartin", "lune27");

        /// <summary>
        /// Asks the server for mmartin's unread notifications of one type in year 2026 and returns
        /// data.count. It reads live server state, so the tests call it once before and once after
        /// the run that opens the item.
        /// </summary>
        int Unread(string type) =>
            (int)JObject.Parse(new HttpClient().GetStringAsync(school.Url + "isa_student/is_notification/2026?login_ldap_key_name=ETUD__LOGIN&login_ldap_key_value=mmartin&type=" + type).Result)["data"]["count"];

        /// <summary>
        /// Puts mmartin's sign-in commands in front of the given commands, so every run starts
        /// signed in.
        /// </summary>
        static string[] Then(params string[] commands) => SignIn.Concat(commands).ToArray();

        [Fact]
        public void AbsencesPerSubjectThenOneAbsenceIsShownAndMarkedRead()
        {
            int before = Unread("ABSENCES");
            var run = school.Run(School.NewPhoneFolder(), Then("menu", "tap Absences", "wait 1", "show", "pick grid Réseaux", "show", "pick grid 0", "wait 1", "show"));
            // Each per-subject row is subject, total hours and number of absences. For example,
            // Bases de données has its single 3h absence.
            Assert.Contains("- Bases de données | 3 | 1\n- Réseaux | 2 | 1\n", run);
            Assert.Contains("- 09/12/2026 | 2h00 | CM | RETARD\n", run);
            Assert.Contains("== DetailDetailAbsence ==\nCM\n09/12/2026\n08:30 - 10:30\nRETARD\n", School.LastScreen(run));
            // Opening the absence's detail is expected to mark its notification read, so exactly
            // one ABSENCES notification stops counting as unread.
            Assert.Equal(before - 1, Unread("ABSENCES"));
        }

        [Fact]
        public void AbsencesSortZToAAndOneFilterAloneNarrowsASubject()
        {
            var run = school.Run(School.NewPhoneFolder(), School.SignIn("jdupont", "soleil26").Concat(new[] {
                "menu", "tap Absences", "wait 1", "tap Matière", "tap De Z à A", "show", "pick grid Algo", "tap Type", "tap CM", "show" }).ToArray());
            // Subjects are listed Z to A. Algorithmique avancée totals 3.5 hours over 2 absences:
            // the 1h30 CM checked below plus a TD that must therefore last 2h.
            Assert.Contains("- Réseaux | 2 | 1\n- Bases de données | 3 | 1\n- Anglais professionnel | 2 | 1\n- Algorithmique avancée | 3.5 | 2\n", run);
            var screen = School.LastScreen(run);
            Assert.Contains("- 07/12/2026 | 1h30 | CM | EXCUSEE\n", screen);
            // With the Type filter set to CM, the TD absence of the same subject must no longer
            // appear.
            Assert.DoesNotContain("| TD |", screen);
        }

        [Fact]
        public void MarksFilteredThenOneMarkShowsItsChartAndIsMarkedRead()
        {
            int before = Unread("MARKS");
            var run = school.Run(School.NewPhoneFolder(), Then("menu", "tap Evaluations", "wait 1", "tap Matière", "tap Anglais", "tap Type", "tap ORAL", "show", "pick grid 0", "wait 1", "show"));
            var list = run.Substring(run.LastIndexOf("== Evaluations =="));
            Assert.Contains("- Anglais professionnel | ORAL | 10/12/2026 | 16(1)\n", list);
            Assert.DoesNotContain("Réseaux", list);
            var screen = School.LastScreen(run);
            Assert.Contains("Anglais professionnel\n10/12/2026\nORAL\n16\n15\n1\n", screen);
            // The evaluation has the marks 16 and 14, so the minimum is 14, the maximum is 16 and
            // the average is (16+14)/2 = 15. The chart prints the minimum and maximum with two
            // decimals but the average as 15.
            Assert.Contains("[Chart: Minimum 14.00 / Moyenne 15 / Obtenue 16 / Maximum 16.00]", screen);
            Assert.Equal(before - 1, Unread("MARKS"));
        }
    }
}
