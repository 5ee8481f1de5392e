// Stand-in for the Tweetinvi library and the Twitter service: what its interfaces stand for.
using System;
using System.Collections.Generic;
using System.Linq;
using Tweetinvi.Core.Interfaces;
using Tweetinvi.Core.Interfaces.Credentials;

namespace Tweetinvi
{
    internal class TwitterUser : IUser
    {
        public string Name { get; set; }
        public string ProfileImageUrl { get; set; }
    }

    internal class LoggedUser : TwitterUser, ILoggedUser
    {
        public IEnumerable<ITweet> GetHomeTimeline(int pMaximumTweets)
        {
            return TwitterService.ReadTimeline().OrderByDescending(pTweet => pTweet.CreatedAt).Take(pMaximumTweets);
        }
    }

    internal class Tweet : ITweet
    {
        public IUser Creator { get; set; }
        public string Text { get; set; }
        public DateTime CreatedAt { get; set; }
    }

    internal class OAuthCredentials : IOAuthCredentials
    {
        public string ConsumerKey { get; set; }
        public string ConsumerSecret { get; set; }
        public string AccessToken { get; set; }
        public string AccessTokenSecret { get; set; }

        /// <summary>
        /// The PIN that the authorization page shows for this sign-in.
        /// </summary>
        public string VerifierCode { get; set; }
    }
}
