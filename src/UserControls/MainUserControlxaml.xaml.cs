/*
 * Hosts the main timeline: the login button opens the authorization dialog, and once a user
 * returns it hides the login visuals, loads up to 40 home timeline posts and starts a user stream
 * on a background worker. Each post a friend creates is moved to the UI thread, put at the head of
 * the list and the list trimmed to 40. Clicking the image swaps to the compact SmallTweetWindow
 * and collapses the host window.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Tweetinvi;
using Tweetinvi.Core.Interfaces;
using Tweetinvi.Core.Events.EventArguments;
using TweetBoard.BO;
using System.Collections.ObjectModel;

namespace TweetBoard.UserControls
{
    /// <summary>
    /// Interaction logic for MainUserControlxaml.xaml
    /// </summary>
    public partial class MainUserControlxaml : UserControl, INotifyPropertyChanged
    {
        private ILoggedUser _currentlyLoggedUser;

        /// <summary>
        /// The list is changed in place, so this setter only notifies when the whole collection is
        /// replaced.
        /// </summary>
        public ObservableCollection<BOTweet> HomeTimeLineTweets
        {
            get { return _homeTimelineTweets; }
            set
            {
                _homeTimelineTweets = value;
                OnPropertyChanged("HomeTimeLineTweets");
            }
        }

        private ObservableCollection<BOTweet> _homeTimelineTweets = new ObservableCollection<BOTweet>();

        public MainUserControlxaml()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var twitterAuth = new TwitterAuthWindow();
            // Closing a window with no DialogResult set makes ShowDialog return false, which
            // covers both the Verify path and closing the dialog by hand.
            if (twitterAuth.ShowDialog() == false)
            {
                _currentlyLoggedUser = twitterAuth.CurrentlyLoggedUser;
            }

            // Closing the dialog without verifying leaves the user null: stay signed out.
            if (_currentlyLoggedUser == null)
                return;
            // Assumes the control sits inside a StartWindow; its link group title then shows the
            // user's name.
            var window = Window.GetWindow(this) as TweetBoard.Views.StartWindow;
            window.linkgrp.DisplayName = _currentlyLoggedUser.Name + "'s TweetBoard";

            btn_Login.Visibility = Visibility.Hidden;
            logo.Visibility = Visibility.Hidden;
            lst_Tweets.Visibility = Visibility.Visible;
            LoadTweets();

            var bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(_bw_DoWork);
            // A failed stream is rethrown on the UI thread, where the App shows it.
            bw.RunWorkerCompleted += (s, args) => { if (args.Error != null) throw args.Error; };
            bw.RunWorkerAsync();
            
        }

        void _bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker's thread so the stream stays off the UI thread; its events go to
            // userStream_TweetReceived.
            var userStream = Stream.CreateUserStream();
            userStream.TweetCreatedByFriend += userStream_TweetReceived;
            userStream.StartStream();
        }

        void userStream_TweetReceived(object sender, TweetReceivedEventArgs e)
        {
           // The bound collection belongs to the UI thread, so the update is queued on the
           // dispatcher at background priority rather than run here.
           this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
			new Action(() => {
				UpdateTweetsCollection(e.Tweet);
			}));
        }

        private void UpdateTweetsCollection(ITweet pTweet)
        {
            // Newest first; with 40 posts already held, the insert makes 41 and the oldest at the
            // end is dropped, so the list stays at 40. Ages are only recomputed when a post
            // arrives.
            _homeTimelineTweets.Insert(0, ConvertTweetToLocalTweet(pTweet));
            if (_homeTimelineTweets.Count > 40)
                _homeTimelineTweets.RemoveAt(_homeTimelineTweets.Count - 1);
            
            foreach(var tweet in _homeTimelineTweets)
            {
                tweet.MinutesAgo = GetMinutesAgo(tweet.CreatedAt);
            }
        }

        private BOTweet ConvertTweetToLocalTweet(ITweet pTweet)
        {
            return new BOTweet()
            {
                CreatorName = pTweet.Creator.Name,
                TweetText = pTweet.Text,
                ImageUrl = pTweet.Creator.ProfileImageUrl,
                CreatedAt = pTweet.CreatedAt,
                MinutesAgo = GetMinutesAgo(pTweet.CreatedAt)
            };
        }

        /// <summary>
        /// Picks the largest nonzero unit of the age: 1 day 3 hours gives "1 Days Ago", 90 minutes
        /// gives "1 Hours Ago", 45 seconds gives "45 Seconds Ago". Under one second, or a creation
        /// time later than now (all components negative), gives "Now".
        /// </summary>
        private string GetMinutesAgo(DateTime pCreatedAt)
        {
            string _minutesAgo = string.Empty;
            var _timeDifference = DateTime.Now.Subtract(pCreatedAt);
            if (_timeDifference.Days > 0)
                _minutesAgo = _timeDifference.Days + " Days Ago";
            else if (_timeDifference.Hours > 0)
                _minutesAgo = _timeDifference.Hours + " Hours Ago";
            else if (_timeDifference.Minutes > 0)
                _minutesAgo = _timeDifference.Minutes + " Minutes Ago";
            else if (_timeDifference.Seconds > 0)
                _minutesAgo = _timeDifference.Seconds + " Seconds Ago";
            else
                _minutesAgo = "Now";
            return _minutesAgo;
        }

        private void LoadTweets()
        {
            _homeTimelineTweets.Clear();
            var _tweets = _currentlyLoggedUser.GetHomeTimeline(40).ToList();
            foreach (ITweet tweet in _tweets)
            {
                _homeTimelineTweets.Add(ConvertTweetToLocalTweet(tweet));
            }
        }

        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            bool _smallTweetWindowExist = false;
            // Finds an already open compact window by its title and shows it again instead of
            // creating a second one with its own stream.
            foreach(var window in Application.Current.Windows)
            {
                if((window as Window).Title == "SmallTweetWindow")
                {
                    _smallTweetWindowExist = true;
                    (window as Window).Visibility = Visibility.Visible;
                }
            }
            if (!_smallTweetWindowExist)
            {
                var smallTweetWindow = new TweetBoard.Views.SmallTweetWindow(_currentlyLoggedUser);
                smallTweetWindow.Show();
            }

            var MyParentWindow = Window.GetWindow(this) as TweetBoard.Views.StartWindow;
            // Collapsing hides the host without closing it, so the compact window can find it by
            // title and show it again.
            MyParentWindow.Visibility = System.Windows.Visibility.Collapsed;
        }


        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged(string pPropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(pPropertyName));
        }

        #endregion
    }
}
