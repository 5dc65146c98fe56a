// Stands in for ADAL's Android part (Microsoft.IdentityModel.Clients.ActiveDirectory): no sign-in is ever pending here, so a result resumes nothing.
namespace Microsoft.IdentityModel.Clients.ActiveDirectory
{
    public static class AuthenticationAgentContinuationHelper
    {
        public static void SetAuthenticationAgentContinuationEventArgs(int requestCode, Android.App.Result resultCode, Android.Content.Intent data) { }
    }
}
