// Stand-in for the Tweetinvi library: the PIN sign-in.
using Tweetinvi.Core.Interfaces.Credentials;

namespace Tweetinvi
{
    /// <summary>
    /// Signs in with a PIN: the application's credentials, the page that shows the PIN, then the
    /// access tokens that the PIN gives.
    /// </summary>
    public static class CredentialsCreator
    {
        public static ITemporaryCredentials GenerateApplicationCredentials(string pConsumerKey, string pConsumerSecret)
        {
            return new OAuthCredentials { ConsumerKey = pConsumerKey, ConsumerSecret = pConsumerSecret };
        }

        /// <summary>
        /// The service shows the PIN on its page rather than redirecting, as for the "oob" callback.
        /// </summary>
        public static string GetAuthorizationURLForCallback(ITemporaryCredentials pCredentials, string pCallbackURL)
        {
            return TwitterService.Authorize((OAuthCredentials)pCredentials);
        }

        /// <summary>
        /// Null when the code is not the PIN of this sign-in.
        /// </summary>
        public static IOAuthCredentials GetCredentialsFromVerifierCode(string pVerifierCode, ITemporaryCredentials pCredentials)
        {
            return TwitterService.GetAccessTokens(pVerifierCode, (OAuthCredentials)pCredentials);
        }
    }
}
