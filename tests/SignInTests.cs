/*
 * These tests check sign-in, restart and logout through device runs that share one phone folder,
 * so each later run sees what the earlier ones saved or removed. They compare screens with
 * data.json's students, jdupont and mmartin.
 */
using System.IO;
using Xunit;

namespace cysadex.Tests
{
    // Jobs 2 and 16 on the data file: jdupont / soleil26 and mmartin / lune27 are students; the dashboard's
    // marks tile needs the year that the sign-in stores ("Réseaux : EXAMEN 8.75/20" is jdupont's mark of 04/12).
    [Collection("school")]
    public class SignInTests
    {
        readonly School school;
        public SignInTests(School school) => this.school = school;

        [Fact]
        public void SignInThenRestartGoesStraightToTheMenu()
        {
            var folder = School.NewPhoneFolder();
            var run = school.Run(folder, "type identifiant jdupont", "type password soleil26", "tap Se connecter", "wait 2", "show");
            Assert.Contains("== Accueil ==", School.LastScreen(run));
            Assert.Contains("Réseaux : EXAMEN 8.75/20 - 04/12/2026", School.LastScreen(run));

            var restart = school.Run(folder, "menu", "show");
            // The text before the first command prompt is the start screen. Showing Accueil there
            // means the saved session skipped the sign-in page.
            Assert.Contains("== Accueil ==", restart.Substring(0, restart.IndexOf("\n> ")));
            // The menu offers logout only once a session is active.
            Assert.Contains("- Déconnexion", School.LastScreen(restart));
        }

        [Fact]
        public void WrongPasswordOrEmptyFieldIsRefusedAndNothingIsKept()
        {
            var folder = School.NewPhoneFolder();
            var run = school.Run(folder, "type identifiant jdupont", "type password lune27", "tap Se connecter", "wait 2", "show",
                "answer OK", "type password ", "tap Se connecter", "show");
            // After a wrong password, the alert appears over the sign-in page with the identifier
            // kept and the password masked.
            Assert.Contains("== Connexion ==\n[Entry identifiant: jdupont]\n[Entry password: ******]\n[Button: Se connecter]\n[Alert: Connexion / Identifiant ou mot de passe incorrect / OK]", run);
            // The password is typed as empty, so the empty-field message is expected instead of
            // the wrong-password one.
            Assert.Contains("[Alert: Connexion / Veuillez saisir votre identifiant et votre mot de passe / OK]", School.LastScreen(run));
            // A run with no commands still starts on the sign-in page, so the refused attempts
            // saved no session.
            Assert.Contains("== Connexion ==", school.Run(folder));
        }

        [Fact]
        public void LogoutClearsTheSessionAndSigningInAgainWorks()
        {
            var folder = School.NewPhoneFolder();
            var photo = Path.Combine(folder, "images", "profile.png");
            var run = school.Run(folder, "type identifiant jdupont", "type password soleil26", "tap Se connecter", "wait 2",
                "menu", "tap Déconnexion", "answer Oui", "wait 1", "show",
                "type identifiant mmartin", "type password lune27", "tap Se connecter", "wait 2", "show");
            // After logout, the last identifier stays filled in and the password field shows its
            // placeholder.
            Assert.Contains("== Connexion ==\n[Entry identifiant: jdupont]\n[Entry password: Mot de passe]", run);
            // mmartin's mark of 11 instead of jdupont's 8.75 shows the dashboard was reloaded for
            // the new student.
            Assert.Contains("Réseaux : EXAMEN 11/20 - 04/12/2026", School.LastScreen(run));

            Directory.CreateDirectory(Path.GetDirectoryName(photo));
            // A profile photo is placed in the folder so the next logout can be seen to delete it.
            File.WriteAllText(photo, "photo");
            school.Run(folder, "menu", "tap Déconnexion", "answer Oui", "wait 1");
            Assert.False(File.Exists(photo));
            // After the second logout, the sign-in page remembers mmartin, the student signed in
            // last.
            Assert.Contains("== Connexion ==\n[Entry identifiant: mmartin]", school.Run(folder));
        }
    }
}
