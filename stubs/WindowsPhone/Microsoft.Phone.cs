// Stands in for the Windows Phone runtime: the phone's pages, frame, pivot, application bar and
// application service (Microsoft.Phone), and the toolkit's LoopingSelector. Plain classes with the
// members the app calls; nothing is drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    [ContentProperty("Content")]
    public class PhoneApplicationPage : FrameworkElement
    {
        public object Content { get; set; }

        public ApplicationBar ApplicationBar { get; set; }

        public NavigationService NavigationService { get; internal set; }

        protected virtual void OnNavigatedTo(NavigationEventArgs e) { }

        protected virtual void OnBackKeyPress(CancelEventArgs e) { }

        internal void RaiseNavigatedTo() => OnNavigatedTo(new NavigationEventArgs());

        internal void RaiseBackKeyPress(CancelEventArgs e) => OnBackKeyPress(e);
    }

    public class PhoneApplicationFrame
    {
        private readonly Stack<(PhoneApplicationPage Page, Uri Source)> backStack = new Stack<(PhoneApplicationPage, Uri)>();
        private readonly NavigationService navigationService;

        public PhoneApplicationFrame()
        {
            navigationService = new NavigationService(this);
        }

        public PhoneApplicationPage Content { get; private set; }

        public Uri CurrentSource { get; private set; }

        public bool CanGoBack => backStack.Count > 0;

        /// <summary>Opens the page whose XAML stands at the path, a query string ignored.</summary>
        public bool Navigate(Uri source)
        {
            var assembly = Application.Current.GetType().Assembly;
            var root = XamlLoader.Read(assembly, source.OriginalString.Split('?')[0].TrimStart('/'));
            var page = (PhoneApplicationPage)Activator.CreateInstance(assembly.GetType((string)root.Attribute(XamlLoader.X + "Class"), true));
            if (Content != null)
                backStack.Push((Content, CurrentSource));
            Open(page, source);
            return true;
        }

        /// <summary>Returns to the same earlier page object.</summary>
        public void GoBack()
        {
            var (page, source) = backStack.Pop();
            Open(page, source);
        }

        /// <summary>
        /// The page being left gets no OnNavigatedFrom call here, unlike the phone's frame, which
        /// calls it on the old page before the new page's OnNavigatedTo.
        /// </summary>
        private void Open(PhoneApplicationPage page, Uri source)
        {
            page.NavigationService = navigationService;
            Content = page;
            CurrentSource = source;
            page.RaiseNavigatedTo();
        }
    }

    [ContentProperty("Items")]
    public class Pivot : FrameworkElement
    {
        private object selectedItem;

        public List<object> Items { get; } = new List<object>();

        /// <summary>The first item until another is selected; a change raises SelectionChanged.</summary>
        public object SelectedItem
        {
            get => selectedItem ?? (Items.Count > 0 ? Items[0] : null);
            set
            {
                var oldItem = SelectedItem;
                if (value == oldItem)
                    return;
                selectedItem = value;
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(new[] { oldItem }, new[] { value }));
            }
        }

        public event SelectionChangedEventHandler SelectionChanged;
    }

    public class PivotItem : ContentControl
    {
        public object Header { get; set; }
    }
}

namespace Microsoft.Phone.Controls.Primitives
{
    public interface ILoopingSelectorDataSource
    {
        object GetNext(object relativeTo);

        object GetPrevious(object relativeTo);

        object SelectedItem { get; set; }

        event EventHandler<SelectionChangedEventArgs> SelectionChanged;
    }

    public class LoopingSelector : FrameworkElement
    {
        public ILoopingSelectorDataSource DataSource { get; set; }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode { Enabled, Disabled }

    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        /// <summary>State that the app's pages share while it runs.</summary>
        public IDictionary<string, object> State { get; } = new Dictionary<string, object>();

        public IdleDetectionMode ApplicationIdleDetectionMode { get; set; }
    }

    [ContentProperty("Buttons")]
    public class ApplicationBar
    {
        /// <summary>
        /// This list takes any number of buttons, unlike the phone's application bar, which takes
        /// at most four icon buttons and throws on a fifth.
        /// </summary>
        public List<object> Buttons { get; } = new List<object>();
    }

    public class ApplicationBarIconButton
    {
        public string Text { get; set; }

        public bool IsEnabled { get; set; } = true;

        public event EventHandler Click;

        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
    }
}
