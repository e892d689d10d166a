// Stands in for the Windows Phone runtime: the controls of System.Windows.Controls that the app's
// pages hold. Plain classes with the members the app calls; nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;

        public Brush Foreground { get; set; }

        public Brush BorderBrush { get; set; }

        public event RoutedEventHandler GotFocus;

        public event RoutedEventHandler LostFocus;

        internal void RaiseGotFocus() => GotFocus?.Invoke(this, new RoutedEventArgs());

        internal void RaiseLostFocus() => LostFocus?.Invoke(this, new RoutedEventArgs());
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = "";

        public bool IsReadOnly { get; set; }

        public int SelectionLength { get; private set; }

        public void SelectAll() => SelectionLength = Text.Length;
    }

    [ContentProperty("Content")]
    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class CheckBox : ContentControl
    {
        private bool? isChecked = false;

        public event RoutedEventHandler Checked;

        /// <summary>Turning it on, by a tap or by code, raises Checked.</summary>
        public bool? IsChecked
        {
            get => isChecked;
            set
            {
                // Only Checked is raised in this stub: turning the box off or to null raises
                // nothing, while the phone's CheckBox also raises Unchecked and Indeterminate.
                var turnedOn = value == true && isChecked != true;
                isChecked = value;
                if (turnedOn)
                    Checked?.Invoke(this, new RoutedEventArgs());
            }
        }
    }

    public class ScrollViewer : ContentControl { }

    [ContentProperty("Children")]
    public class Panel : FrameworkElement
    {
        public List<object> Children { get; } = new List<object>();
    }

    public class StackPanel : Panel { }

    public class Grid : Panel { }

    public class SelectionChangedEventArgs(IList removedItems, IList addedItems) : RoutedEventArgs
    {
        public IList RemovedItems { get; } = removedItems;

        public IList AddedItems { get; } = addedItems;
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
