// Stand-in for the Tweetinvi library and the Twitter service: the users and posts that it returns.
using System;
using System.Collections.Generic;

namespace Tweetinvi.Core.Interfaces
{
    /// <summary>
    /// A user of the service, such as a post's creator.
    /// </summary>
    public interface IUser
    {
        string Name { get; }
        string ProfileImageUrl { get; }
    }

    /// <summary>
    /// The signed-in user.
    /// </summary>
    public interface ILoggedUser : IUser
    {
        /// <summary>
        /// The newest posts of the home timeline, newest first.
        /// </summary>
        IEnumerable<ITweet> GetHomeTimeline(int pMaximumTweets);
    }

    /// <summary>
    /// A post.
    /// </summary>
    public interface ITweet
    {
        IUser Creator { get; }
        string Text { get; }
        DateTime CreatedAt { get; }
    }
}
