// Stands in for the Windows Phone runtime: the XAML reader behind Application.LoadComponent. It
// creates each element, sets the attributes whose property the stand-in type has (layout and
// style pass over), fills property elements and children, and joins each event attribute to the
// component's method of that name; a missing method is an error, as on the phone.
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Markup;
using System.Xml.Linq;

namespace System.Windows
{
    internal class XamlLoader(object component)
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        private readonly FrameworkElement scope = component as FrameworkElement;

        /// <summary>Reads the XAML embedded in the assembly under its path.</summary>
        internal static XElement Read(Assembly assembly, string path)
        {
            using var stream = assembly.GetManifestResourceStream(path)
                ?? throw new InvalidOperationException("No XAML at " + path);
            return XElement.Load(stream);
        }

        internal void Fill(object target, XElement element)
        {
            var type = target.GetType();
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                // Unlike the phone's XAML reader, this stub passes over namespaced attributes
                // other than x:Name, attached properties with a dot, and markup extensions in
                // braces such as bindings or resource lookups, so those values stay unset.
                var name = attribute.Name == X + "Name" ? "Name" : attribute.Name.LocalName;
                if (name == "Name")
                    scope.Names.Add(attribute.Value, target);
                else if (attribute.Name.Namespace != XNamespace.None || name.Contains('.') || attribute.Value.StartsWith('{'))
                    continue;

                var handler = type.GetEvent(name);
                var property = type.GetProperty(name);
                if (handler != null)
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                else if (property?.CanWrite == true)
                    property.SetValue(target, property.PropertyType == typeof(object)
                        ? attribute.Value
                        : TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(attribute.Value));
            }

            var content = type.GetCustomAttribute<ContentPropertyAttribute>()?.Name;
            foreach (var child in element.Elements())
            {
                var dot = child.Name.LocalName.IndexOf('.');
                if (dot < 0)
                    Put(target, content, Create(child));
                else
                    foreach (var value in child.Elements())
                        Put(target, child.Name.LocalName.Substring(dot + 1), Create(value));
            }
        }

        private object Create(XElement element)
        {
            var ns = element.Name.NamespaceName;
            // Elements without a clr-namespace prefix are looked up only in
            // System.Windows.Controls, while the phone's default XAML namespace also covers others
            // such as System.Windows.Shapes.
            var typeName = (ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : "System.Windows.Controls")
                + "." + element.Name.LocalName;
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null)
                ?? throw new InvalidOperationException("Unknown element " + element.Name);
            var created = Activator.CreateInstance(type);
            Fill(created, element);
            return created;
        }

        private static void Put(object target, string propertyName, object value)
        {
            var property = target.GetType().GetProperty(propertyName);
            if (property.GetValue(target) is IList list)
                list.Add(value);
            else
                property.SetValue(target, value);
            if (value is FrameworkElement child)
                child.Parent = target as FrameworkElement;
        }
    }
}
