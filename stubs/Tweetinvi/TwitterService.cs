// Stand-in for the Twitter service behind the Tweetinvi library: it issues PINs and access tokens
// and serves the posts of a plain text file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Tweetinvi.Core.Interfaces;
using Tweetinvi.Core.Interfaces.Credentials;

namespace Tweetinvi
{
    /// <summary>
    /// The service's state: the access tokens it gave and the timeline file, one post a line,
    /// tab-separated: time (yyyy-MM-dd HH:mm:ss, local), creator's name, creator's picture address, text.
    /// </summary>
    internal static class TwitterService
    {
        public const string TimelineFile = "timeline.txt";

        private static readonly Dictionary<string, string> _accessTokens = new Dictionary<string, string>();
        private static readonly Random _random = new Random();

        /// <summary>
        /// Gives the sign-in a fresh PIN and returns the address of a page that shows it.
        /// </summary>
        public static string Authorize(OAuthCredentials pCredentials)
        {
            pCredentials.VerifierCode = _random.Next(10000000).ToString("D7");
            string _page = Path.Combine(Path.GetTempPath(), "twitter_authorize.html");
            File.WriteAllText(_page, "<html><body><p>Type this PIN into the application to authorize it:</p><h1>"
                + pCredentials.VerifierCode + "</h1></body></html>");
            return new Uri(_page).AbsoluteUri;
        }

        /// <summary>
        /// New access tokens when the code is the sign-in's PIN, else null, as the service refuses.
        /// </summary>
        public static IOAuthCredentials GetAccessTokens(string pVerifierCode, OAuthCredentials pCredentials)
        {
            if (pCredentials.VerifierCode == null || pVerifierCode != pCredentials.VerifierCode)
                return null;
            var _credentials = new OAuthCredentials
            {
                ConsumerKey = pCredentials.ConsumerKey,
                ConsumerSecret = pCredentials.ConsumerSecret,
                AccessToken = Guid.NewGuid().ToString("N"),
                AccessTokenSecret = Guid.NewGuid().ToString("N")
            };
            lock (_accessTokens)
                _accessTokens.Add(_credentials.AccessToken, _credentials.AccessTokenSecret);
            return _credentials;
        }

        public static bool IsIssued(string pAccessToken, string pAccessTokenSecret)
        {
            string _secret;
            lock (_accessTokens)
                return pAccessToken != null && _accessTokens.TryGetValue(pAccessToken, out _secret) && _secret == pAccessTokenSecret;
        }

        /// <summary>
        /// All posts in the file's order; no file means no posts. The file may be open in a writer.
        /// </summary>
        public static List<ITweet> ReadTimeline()
        {
            var _tweets = new List<ITweet>();
            if (!File.Exists(TimelineFile))
                return _tweets;
            using (var _reader = new StreamReader(new FileStream(TimelineFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                string _line;
                while ((_line = _reader.ReadLine()) != null)
                {
                    if (_line.Trim().Length == 0)
                        continue;
                    var _fields = _line.Split(new[] { '\t' }, 4);
                    _tweets.Add(new Tweet
                    {
                        CreatedAt = DateTime.ParseExact(_fields[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                        Creator = new TwitterUser { Name = _fields[1], ProfileImageUrl = _fields[2] },
                        Text = _fields[3]
                    });
                }
            }
            return _tweets;
        }
    }
}
