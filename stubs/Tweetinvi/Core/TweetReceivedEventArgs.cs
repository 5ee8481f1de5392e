// Stand-in for the Tweetinvi library and the Twitter service: the event of a streamed post.
using System;
using Tweetinvi.Core.Interfaces;

namespace Tweetinvi.Core.Events.EventArguments
{
    /// <summary>
    /// Carries a post received from a stream.
    /// </summary>
    public class TweetReceivedEventArgs : EventArgs
    {
        public TweetReceivedEventArgs(ITweet pTweet)
        {
            Tweet = pTweet;
        }

        public ITweet Tweet { get; private set; }
    }
}
