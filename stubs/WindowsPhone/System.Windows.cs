// Stands in for the Windows Phone runtime: System.Windows and the namespaces beside it that the
// app imports. Plain classes with the members the app calls; nothing is drawn.
using System.Collections.Generic;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }

    public class RoutedEventArgs : EventArgs { }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        /// <summary>The phone's theme resources: the dark theme, as a new phone has it.</summary>
        public Dictionary<object, object> Resources { get; } = new Dictionary<object, object>
        {
            ["PhoneDarkThemeVisibility"] = Visibility.Visible,
            ["PhoneLightThemeVisibility"] = Visibility.Collapsed,
        };

        public List<object> ApplicationLifetimeObjects { get; } = new List<object>();

        /// <summary>Builds the component's controls from its XAML, embedded under its path.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var path = resourceLocator.OriginalString;
            var root = XamlLoader.Read(component.GetType().Assembly, path.Substring(path.IndexOf(";component/") + 11));
            new XamlLoader(component).Fill(component, root);
        }
    }

    public static class MessageBox
    {
        /// <summary>Shows the text as the host prints it; the user's only answer is OK.</summary>
        public static MessageBoxResult Show(string messageBoxText)
        {
            Console.WriteLine("MessageBox: " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }

    public enum MessageBoxResult { OK }

    public class UIElement
    {
        public Visibility Visibility { get; set; }

        public event EventHandler<Input.GestureEventArgs> Tap;

        internal void RaiseTap() => Tap?.Invoke(this, new Input.GestureEventArgs());
    }

    public class FrameworkElement : UIElement
    {
        /// <summary>The names that the element's XAML gives, in the order they stand there.</summary>
        internal readonly OrderedDictionary<string, object> Names = new OrderedDictionary<string, object>();

        public string Name { get; set; }

        public FrameworkElement Parent { get; internal set; }

        public object FindName(string name) => Names.GetValueOrDefault(name);
    }
}

namespace System.Windows.Markup
{
    /// <summary>Names the property that an element's XAML children fill.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute(string name) : Attribute
    {
        public string Name { get; } = name;
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs { }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs { }

    public sealed class NavigationService
    {
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source) => frame.Navigate(source);

        public void GoBack() => frame.GoBack();
    }
}

// Imported by the app and never used: one empty type each, so that the usings resolve.
namespace System.Windows.Ink { public class Stroke { } }

namespace System.Windows.Media.Animation { public class Storyboard { } }

namespace System.Windows.Resources { public class StreamResourceInfo { } }
