using System.Collections.Generic;
using TweetBoard.BO;
using Xunit;

namespace TweetBoard.Tests
{
    /// <summary>
    /// A live update refreshes every age label through the notification of MinutesAgo.
    /// </summary>
    public class BOTweetTests
    {
        [Fact]
        public void SettingMinutesAgoNotifiesTheList()
        {
            var _tweet = new BOTweet();
            var _changed = new List<string>();
            _tweet.PropertyChanged += (sender, e) => _changed.Add(e.PropertyName);

            _tweet.MinutesAgo = "2 Minutes Ago";

            Assert.Equal(new[] { "MinutesAgo" }, _changed);
            Assert.Equal("2 Minutes Ago", _tweet.MinutesAgo);
        }
    }
}
