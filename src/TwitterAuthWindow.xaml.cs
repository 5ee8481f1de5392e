/*
 * Runs the PIN-based OAuth sign-in: the constructor gets application credentials and loads the
 * authorization page into the embedded browser, the user types the shown verifier code, and Verify
 * exchanges it for access tokens, reads the signed-in user and closes the window. The caller reads
 * CurrentlyLoggedUser after the dialog returns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Tweetinvi;
using Tweetinvi.Core.Interfaces;
using Tweetinvi.Core.Interfaces.Credentials;

namespace TweetBoard
{
    /// <summary>
    /// Interaction logic for TwitterAuthWindow.xaml
    /// </summary>
    public partial class TwitterAuthWindow : Window
    {
        private ITemporaryCredentials applicationCredentials;
        public ILoggedUser CurrentlyLoggedUser { get; set; }
        public TwitterAuthWindow()
        {
            InitializeComponent();

            try
            {
                CredentialsCreator_CreateFromRedirectedVerifierCode_StepByStep("YOUR_CONSUMER_KEY", "YOUR_CONSUMER_SECRET");
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK,
                MessageBoxImage.Error);
            }
        }

        private void CredentialsCreator_CreateFromRedirectedVerifierCode_StepByStep(string consumerKey, string consumerSecret)
        {
            applicationCredentials = CredentialsCreator.GenerateApplicationCredentials(consumerKey, consumerSecret);
            // The "oob" callback makes Twitter display a verifier code instead of redirecting,
            // which is why the user must copy it into the text box.
            var url = CredentialsCreator.GetAuthorizationURLForCallback(applicationCredentials, "oob");
            wb_TwitterAuth.Source = new Uri(url);
        }

        private void btn_Verify_Click(object sender, RoutedEventArgs e)
        {
            var userCredentialsFromVerifierCode = CredentialsCreator.GetCredentialsFromVerifierCode(txt_VerificationCode.Text, applicationCredentials);
            // Later library calls in the other views pass no credentials, so they depend on this
            // call having run.
            TwitterCredentials.SetCredentials(userCredentialsFromVerifierCode.AccessToken, userCredentialsFromVerifierCode.AccessTokenSecret, userCredentialsFromVerifierCode.ConsumerKey, userCredentialsFromVerifierCode.ConsumerSecret);
            CurrentlyLoggedUser = User.GetLoggedUser();
            this.Close();
        }
    }
}
