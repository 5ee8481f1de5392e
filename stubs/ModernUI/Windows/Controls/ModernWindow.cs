// Stand-in for the ModernUI library: the window with a menu of link groups.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using FirstFloor.ModernUI.Presentation;

namespace FirstFloor.ModernUI.Windows.Controls
{
    /// <summary>
    /// Shows a menu of its link groups on top, the page of the chosen link below it, and the
    /// window's own content at the bottom.
    /// </summary>
    public class ModernWindow : Window
    {
        private readonly Dictionary<Uri, object> _pages = new Dictionary<Uri, object>();
        private readonly ContentControl _page = new ContentControl();
        private Uri _contentSource;

        public Collection<LinkGroup> MenuLinkGroups { get; } = new Collection<LinkGroup>();

        /// <summary>
        /// The address of the page shown; a page is loaded once and kept, so it keeps its state.
        /// </summary>
        public Uri ContentSource
        {
            get { return _contentSource; }
            set
            {
                object _content;
                if (!_pages.TryGetValue(value, out _content))
                {
                    _content = Application.LoadComponent(value);
                    _pages.Add(value, _content);
                }
                _contentSource = value;
                _page.Content = _content;
            }
        }

        /// <summary>
        /// Builds the menu once the window's XAML has filled the link groups and the content.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            var _menu = new Menu();
            foreach (var _group in MenuLinkGroups)
            {
                var _groupItem = CreateMenuItem(_group);
                foreach (var _link in _group.Links)
                {
                    var _linkItem = CreateMenuItem(_link);
                    _linkItem.Click += (sender, args) => ContentSource = _link.Source;
                    _groupItem.Items.Add(_linkItem);
                }
                _menu.Items.Add(_groupItem);
            }
            var _ownContent = Content;
            Content = null;
            var _own = new ContentControl { Content = _ownContent };
            var _panel = new DockPanel();
            DockPanel.SetDock(_menu, Dock.Top);
            DockPanel.SetDock(_own, Dock.Bottom);
            _panel.Children.Add(_menu);
            _panel.Children.Add(_own);
            _panel.Children.Add(_page);
            Content = _panel;
            base.OnInitialized(e);
        }

        /// <summary>
        /// The item's header follows its DisplayName.
        /// </summary>
        private static MenuItem CreateMenuItem(Displayable pItem)
        {
            var _item = new MenuItem();
            _item.SetBinding(HeaderedItemsControl.HeaderProperty, new Binding("DisplayName") { Source = pItem });
            return _item;
        }
    }
}
