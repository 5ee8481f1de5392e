/*
 * Catches any exception left unhandled on the UI dispatcher, shows its message in an error box and
 * marks it handled so the application keeps running.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace TweetBoard
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        public App()
        {
            this.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(App_DispatcherUnhandledException);
        } 
        
        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            string errorMessage = string.Format("An unhandled exception occurred: {0}",
            e.Exception.Message);
            MessageBox.Show(errorMessage, "Error", MessageBoxButton.OK,
            MessageBoxImage.Error);
            // Without this flag WPF would still end the process once the box is dismissed.
            e.Handled = true;
        }
    }
}
