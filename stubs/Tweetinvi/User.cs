// Stand-in for the Tweetinvi library and the Twitter service: the signed-in user.
using System;
using Tweetinvi.Core.Interfaces;

namespace Tweetinvi
{
    public static class User
    {
        /// <summary>
        /// The user of the operating system's account when the credentials set are ones that a
        /// sign-in gave, else null.
        /// </summary>
        public static ILoggedUser GetLoggedUser()
        {
            var _credentials = TwitterCredentials.Credentials;
            if (_credentials == null || !TwitterService.IsIssued(_credentials.AccessToken, _credentials.AccessTokenSecret))
                return null;
            return new LoggedUser { Name = Environment.UserName };
        }
    }
}
