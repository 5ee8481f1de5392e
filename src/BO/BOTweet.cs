/*
 * Holds one timeline post in display form for data binding; only MinutesAgo raises change
 * notification, so it is the one value a bound view refreshes after creation.
 */
using System;
using System.ComponentModel;

namespace TweetBoard.BO
{
    public class BOTweet : INotifyPropertyChanged
    {
        string _minutesAgo;
        public event PropertyChangedEventHandler PropertyChanged;

        public string TweetText { get; set; }
        public string CreatorName { get; set; }
        public string ImageUrl { get; set; }
        public string MinutesAgo
        {
            get { return _minutesAgo; }
            set
            {
                _minutesAgo = value;
                // Needed because the relative age of every held post is rewritten each time a new
                // post arrives.
                OnPropertyChanged("MinutesAgo");
            }
        }
        public DateTime CreatedAt { get; set; }

        void OnPropertyChanged(string pPropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(pPropertyName));
        }

    }
}
