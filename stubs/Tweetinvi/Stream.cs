// Stand-in for the Tweetinvi library and the Twitter service: the user stream.
using System;
using System.Threading;
using Tweetinvi.Core.Events.EventArguments;

namespace Tweetinvi
{
    public static class Stream
    {
        public static UserStream CreateUserStream()
        {
            return new UserStream();
        }
    }

    /// <summary>
    /// Follows the timeline file for the posts added after the stream started.
    /// </summary>
    public class UserStream
    {
        public event EventHandler<TweetReceivedEventArgs> TweetCreatedByFriend;

        /// <summary>
        /// Blocks, checking the file about once a second, and raises TweetCreatedByFriend for each
        /// new post whose creator is not the signed-in user.
        /// </summary>
        public void StartStream()
        {
            var _loggedUser = User.GetLoggedUser();
            string _userName = _loggedUser == null ? null : _loggedUser.Name;
            int _seen = TwitterService.ReadTimeline().Count;
            while (true)
            {
                Thread.Sleep(1000);
                var _tweets = TwitterService.ReadTimeline();
                for (int i = _seen; i < _tweets.Count; i++)
                {
                    var _handler = TweetCreatedByFriend;
                    if (_tweets[i].Creator.Name != _userName && _handler != null)
                        _handler(this, new TweetReceivedEventArgs(_tweets[i]));
                }
                _seen = _tweets.Count;
            }
        }
    }
}
