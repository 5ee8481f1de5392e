/*
 * Code-behind for a user control that only loads its XAML-defined layout; it holds no logic or
 * state.
 */
using System.Windows;
using System.Windows.Controls;

namespace TweetBoard.UserControls
{
    /// <summary>
    /// Interaction logic for FriendsUserControl.xaml
    /// </summary>
    public partial class FriendsUserControl : UserControl
    {
        public FriendsUserControl()
        {
            InitializeComponent();
        }
    }
}
