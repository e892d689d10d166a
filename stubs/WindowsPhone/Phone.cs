// Stands in for the phone itself: it starts the app on its frame and takes the user's input as
// the phone's user gives it (tap, type, scroll, the Back key, time passing), and shows what the
// screen holds as text. The host (stubs/PhoneHost) and the tests drive the app only through it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Controls.Primitives;
using Microsoft.Phone.Shell;

namespace WindowsPhoneStandIn
{
    /// <summary>Input the phone can't take: an unknown name, or a control that isn't there to use.</summary>
    public class InputException(string message) : Exception(message);

    public class Phone
    {
        public Phone(PhoneApplicationFrame frame, string startPage)
        {
            DispatcherTimer.StopAll();
            Frame = frame;
            Frame.Navigate(new Uri(startPage, UriKind.Relative));
        }

        public PhoneApplicationFrame Frame { get; }

        /// <summary>True once the Back key has left the app.</summary>
        public bool Left { get; private set; }

        private PhoneApplicationPage Page => Frame.Content;

        /// <summary>Taps a named control.</summary>
        public void Tap(string name)
        {
            switch (Find(name))
            {
                case PivotItem item:
                    ((Pivot)item.Parent).SelectedItem = item;
                    break;
                case ApplicationBarIconButton button:
                    if (button.IsEnabled)
                        button.RaiseClick();
                    break;
                case Button button:
                    if (button.IsEnabled)
                        button.RaiseClick();
                    break;
                case CheckBox box:
                    box.IsChecked = box.IsChecked != true;
                    break;
                case UIElement element:
                    element.RaiseTap();
                    break;
            }
        }

        /// <summary>Types into a text box: it gets the focus, takes the text and loses the focus.</summary>
        public void Type(string name, string text)
        {
            if (Find(name) is not TextBox box || box.IsReadOnly)
                throw new InputException(name + " takes no typing");
            box.RaiseGotFocus();
            box.Text = text;
            box.RaiseLostFocus();
        }

        /// <summary>Scrolls a wheel by a number of items, forward or (below 0) back.</summary>
        public void Scroll(string name, int items)
        {
            if (Find(name) is not LoopingSelector selector)
                throw new InputException(name + " does not scroll");
            var item = selector.DataSource.SelectedItem;
            for (var i = 0; i < Math.Abs(items); i++)
                item = items > 0 ? selector.DataSource.GetNext(item) : selector.DataSource.GetPrevious(item);
            selector.DataSource.SelectedItem = item;
        }

        /// <summary>The Back key: the page may cancel it; else the frame goes back, or the app is left.</summary>
        public void Back()
        {
            var e = new CancelEventArgs();
            Page.RaiseBackKeyPress(e);
            if (e.Cancel)
                return;
            if (Frame.CanGoBack)
                Frame.GoBack();
            else
                Left = true;
        }

        public void Wait(double seconds) => DispatcherTimer.Advance(TimeSpan.FromSeconds(seconds));

        /// <summary>The page, the selected pivot item, each visible named text and wheel, and the app bar.</summary>
        public IEnumerable<string> Show()
        {
            yield return "page: " + Frame.CurrentSource.OriginalString.Split('?')[0];
            var pivot = Page.Names.Values.OfType<Pivot>().FirstOrDefault();
            if (pivot != null)
                yield return "pivot: " + ((PivotItem)pivot.SelectedItem).Header;
            foreach (var (name, element) in Page.Names.Where(n => OnScreen(n.Value)))
            {
                var text = element switch
                {
                    TextBlock block => block.Text,
                    TextBox box => box.Text,
                    LoopingSelector selector => selector.DataSource.SelectedItem.ToString(),
                    _ => null,
                };
                if (text != null)
                    yield return name + ": " + text;
            }
            foreach (ApplicationBarIconButton button in Page.ApplicationBar?.Buttons ?? [])
                yield return "appbar " + button.Text + ": " + (button.IsEnabled ? "enabled" : "disabled");
        }

        /// <summary>A named control of the page: a pivot's header is always there to tap, the rest only on the screen.</summary>
        private object Find(string name)
        {
            var found = Page.FindName(name) ?? throw new InputException("No control named " + name);
            if (found is not PivotItem && !OnScreen(found))
                throw new InputException(name + " is not on the screen");
            return found;
        }

        /// <summary>Visible, with all that holds it, and within the selected item of a pivot.</summary>
        private static bool OnScreen(object control)
        {
            for (var element = control as FrameworkElement; element != null; element = element.Parent)
            {
                if (element.Visibility != Visibility.Visible || (element.Parent is Pivot pivot && pivot.SelectedItem != element))
                    return false;
            }
            return true;
        }
    }
}
