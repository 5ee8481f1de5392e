/*
 * Shell window built on the ModernUI ModernWindow; its button ends the whole application rather
 * than only this window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Tweetinvi;
using FirstFloor.ModernUI.Presentation;

namespace TweetBoard.Views
{
    /// <summary>
    /// Interaction logic for StartWindow.xaml
    /// </summary>
    public partial class StartWindow : FirstFloor.ModernUI.Windows.Controls.ModernWindow
    {
        public StartWindow()
        {
            InitializeComponent();
        }
        
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Shutdown also closes the compact window, whether shown or hidden.
            Application.Current.Shutdown();
        }
    }
}
