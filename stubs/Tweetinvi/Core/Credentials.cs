// Stand-in for the Tweetinvi library and the Twitter service: the credentials of a sign-in.
namespace Tweetinvi.Core.Interfaces.Credentials
{
    /// <summary>
    /// The application's credentials while a sign-in waits for its PIN.
    /// </summary>
    public interface ITemporaryCredentials
    {
        string ConsumerKey { get; }
        string ConsumerSecret { get; }
    }

    /// <summary>
    /// The access tokens that a verified PIN gives, with the application's credentials.
    /// </summary>
    public interface IOAuthCredentials : ITemporaryCredentials
    {
        string AccessToken { get; }
        string AccessTokenSecret { get; }
    }
}
