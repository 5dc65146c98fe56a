using System.Linq;
using System.Net.Http;
using Xunit;

namespace cysadex.Tests
{
    // Attendance signing (job 8). data.json: EV109 (14/12/2026, A101, group L3-INFO-G1) needs the beacon
    // b9407f30-…; EV111 (15/12/2026, Labo C12) needs one of two other beacons; both are open for signing.
    [Collection("school")]
    public class AttendanceTests
    {
        const string BeaconA101 = "b9407f30-f5f8-466e-aff9-25556b57fe6d";
        readonly School school;
        public AttendanceTests(School school) => this.school = school;

        static string[] SignIn(string login, string password, params string[] then) => School.SignIn(login, password)
            .Concat(new[] { "menu", "tap Agenda", "pick calendar 2026-12-14", "pick list A101", "wait 1" }).Concat(then).ToArray();

        string Open(string eventId, string userId) =>
            new HttpClient().GetStringAsync(school.Url + "isa_skedule/is_event_open_for_emargement/2026?event=" + eventId + "&id_user=" + userId).Result;

        [Fact]
        public void SigningWithTheLessonBeaconInRangeIsRecorded()
        {
            Assert.Contains(BeaconA101, Open("EV109", "1001"));
            var screen = School.LastScreen(school.Run(School.NewPhoneFolder(), SignIn("jdupont", "soleil26",
                "beacon " + BeaconA101, "tap Emarger", "wait 7", "type MainSignaturePad Jean Dupont", "tap Valider", "wait 4", "show")));
            Assert.Contains("[Alert: Validation / Votre signature a été envoye / OK]", screen);
            Assert.Equal("{\"data\":{}}", Open("EV109", "1001"));
        }

        [Fact]
        public void AlreadySignedOrNoBeaconOfTheLessonGivesTheAppsMessage()
        {
            var transcript = school.Run(School.NewPhoneFolder(), SignIn("akone", "etoile28",
                "beacon " + BeaconA101, "tap Emarger", "wait 7", "type MainSignaturePad Awa Kone", "tap Valider", "wait 4", "answer OK",
                "tap Emarger", "wait 6", "show", "answer OK",
                // The next lesson: its room's beacons are not in range; the one found for EV109 must not count.
                "tap close", "pick calendar 2026-12-15", "pick list Labo", "wait 1", "tap Emarger", "wait 7", "show", "answer OK",
                // Again, with EV109's beacon coming back in range during the scan: it must not count either.
                "tap Emarger", "wait 5", "beacon " + BeaconA101, "wait 3", "show"));
            var signedAgain = transcript.Substring(0, transcript.IndexOf("> tap close"));
            Assert.Contains("[Alert: Emargement / Emargement validé / OK]", signedAgain);
            var retry = transcript.LastIndexOf("> answer OK");
            foreach (var nextLesson in new[] { School.LastScreen(transcript.Substring(0, retry)), School.LastScreen(transcript) })
            {
                Assert.Contains("Classe : Labo C12", nextLesson);
                Assert.Contains("[Alert: Alerte / Aucun signal détecté / OK]", nextLesson);
            }
        }
    }
}
