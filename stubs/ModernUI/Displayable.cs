// Stand-in for the ModernUI library: the named items of the window's menu.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace FirstFloor.ModernUI.Presentation
{
    /// <summary>
    /// An item with a name to show, which notifies its change so that a new name shows at once.
    /// </summary>
    public class Displayable : INotifyPropertyChanged
    {
        private string _displayName;
        public event PropertyChangedEventHandler PropertyChanged;

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DisplayName"));
            }
        }
    }

    /// <summary>
    /// A menu entry holding links.
    /// </summary>
    public class LinkGroup : Displayable
    {
        public Collection<Link> Links { get; } = new Collection<Link>();
    }

    /// <summary>
    /// A menu item; Source is the address of the page's XAML.
    /// </summary>
    public class Link : Displayable
    {
        public Uri Source { get; set; }
    }
}
