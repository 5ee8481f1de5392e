// Stand-in for the Tweetinvi library: the credentials of every later call.
using Tweetinvi.Core.Interfaces.Credentials;

namespace Tweetinvi
{
    /// <summary>
    /// Holds one set of credentials for all threads, the streams' worker threads among them.
    /// </summary>
    public static class TwitterCredentials
    {
        private static volatile IOAuthCredentials _credentials;

        internal static IOAuthCredentials Credentials
        {
            get { return _credentials; }
        }

        public static void SetCredentials(string pAccessToken, string pAccessTokenSecret, string pConsumerKey, string pConsumerSecret)
        {
            _credentials = new OAuthCredentials
            {
                AccessToken = pAccessToken,
                AccessTokenSecret = pAccessTokenSecret,
                ConsumerKey = pConsumerKey,
                ConsumerSecret = pConsumerSecret
            };
        }
    }
}
