/*
 * Shows a single post in a small window: on creation it displays the newest home timeline post,
 * then starts its own user stream on a background worker and replaces the three texts with each
 * post a friend creates. Its images restore the window titled StartWindow or end the application,
 * and dragging a text block moves the window.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Tweetinvi;
using Tweetinvi.Core.Events.EventArguments;
using Tweetinvi.Core.Interfaces;

namespace TweetBoard.Views
{
    /// <summary>
    /// Interaction logic for SmallTweetWindow.xaml
    /// </summary>
    public partial class SmallTweetWindow : Window
    {
        ILoggedUser _currentlyLoggedUser;
        public SmallTweetWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the newest home timeline post at once; an empty timeline leaves the texts empty
        /// until the stream brings one.
        /// </summary>
        public SmallTweetWindow(ILoggedUser pCurrentlyLoggedUser)
        {
            InitializeComponent();
            this._currentlyLoggedUser = pCurrentlyLoggedUser;
            // Fetches 40 posts but only the first, the newest, is displayed.
            var _tweets = _currentlyLoggedUser.GetHomeTimeline(40).ToList();
            if (_tweets.Count > 0)
            {
                txt_User.Text = "@" + _tweets[0].Creator.Name;
                txt_TweetText.Text = _tweets[0].Text;
                txt_TweetTime.Text = _tweets[0].CreatedAt.ToString();
            }
            // Each instance starts its own stream, separate from the one in the main control.
            var bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(_bw_DoWork);
            // A failed stream is rethrown on the UI thread, where the App shows it.
            bw.RunWorkerCompleted += (s, args) => { if (args.Error != null) throw args.Error; };
            bw.RunWorkerAsync();
            
        }

        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            foreach (var window in Application.Current.Windows)
            {
                // The first open window titled StartWindow is made visible and this one hidden,
                // not closed, so the main control can find and reshow it.
                if ((window as Window).Title == "StartWindow")
                {
                    (window as Window).Visibility = System.Windows.Visibility.Visible;
                    this.Hide();
                }
            }
        }

        private void Image_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            // Shutdown ends the whole application, closing the hidden main window too.
            System.Windows.Application.Current.Shutdown();
        }

        void _bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var userStream = Stream.CreateUserStream();
            userStream.TweetCreatedByFriend += userStream_TweetReceived;
            userStream.StartStream();
        }

        void userStream_TweetReceived(object sender, TweetReceivedEventArgs e)
        {
            // The text blocks belong to the UI thread, so the update is queued on the dispatcher.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
           new Action(() =>
           {
               UpdateTweetTexts(e.Tweet);
           }));
        }

        private void UpdateTweetTexts(ITweet pTweet)
        {
            txt_User.Text = "@" + pTweet.Creator.Name;
            txt_TweetText.Text = pTweet.Text;
            txt_TweetTime.Text = pTweet.CreatedAt.ToString();
        }

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button still pressed, which holds inside this
            // MouseLeftButtonDown handler.
            DragMove();
        }

    }
}
