/*
 * A device started on a new, empty folder with no commands must print the sign-in page with its
 * connect button.
 */
using Xunit;

namespace cysadex.Tests
{
    [Collection("school")]
    public class StartTests
    {
        readonly School school;
        public StartTests(School school) => this.school = school;

        [Fact]
        public void FreshPhoneShowsTheSignInPage()
        {
            var screen = school.Run(School.NewPhoneFolder());
            Assert.Contains("== Connexion ==", screen);
            Assert.Contains("[Button: Se connecter]", screen);
        }
    }
}
