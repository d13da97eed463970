// Stand-in for the Windows Phone 7 SDK's XAML loading: builds a page's XAML on its component, as
// Application.LoadComponent does. Elements are created by type name, attributes set as properties or hooked as events,
// x:Name registered for FindName, property elements and content nested; a DataTemplate's content stays unread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>Where the default XAML namespace's elements are found.</summary>
        private static readonly string[] DefaultNamespaces =
            { "System.Windows", "System.Windows.Controls", "System.Windows.Media", "System.Windows.Media.Imaging" };

        public static string ClassOf(Stream xaml)
        {
            return (string)XElement.Load(xaml).Attribute(X + "Class");
        }

        public static void Load(object component, Stream xaml)
        {
            var scope = (component as FrameworkElement)?.NameScope ?? new Dictionary<string, object>();
            Fill(component, XElement.Load(xaml), component, scope);
        }

        /// <summary>The elements in an element's content property.</summary>
        public static IEnumerable<object> Content(object element)
        {
            var property = ContentProperty(element.GetType());
            object content = property?.GetValue(element);
            if (content is IEnumerable items && !(content is string)) return items.Cast<object>();
            return content == null ? Enumerable.Empty<object>() : new[] { content };
        }

        private static PropertyInfo ContentProperty(Type type)
        {
            var attribute = type.GetCustomAttribute<ContentPropertyAttribute>(true);
            return attribute == null ? null : type.GetProperty(attribute.Name);
        }

        private static void Fill(object element, XElement xaml, object component, Dictionary<string, object> scope)
        {
            Type type = element.GetType();
            foreach (var attribute in xaml.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                if (attribute.Name == X + "Name")
                {
                    scope[attribute.Value] = element;
                    type.GetProperty("Name")?.SetValue(element, attribute.Value);
                }
                else if (attribute.Name.Namespace == X)
                {
                    continue;
                }
                else if (type.GetEvent(attribute.Name.LocalName) is EventInfo e)
                {
                    var handler = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        ?? throw new XamlParseException(component.GetType() + " has no handler " + attribute.Value);
                    e.AddEventHandler(element, Delegate.CreateDelegate(e.EventHandlerType, component, handler));
                }
                else
                {
                    var property = type.GetProperty(attribute.Name.LocalName)
                        ?? throw new XamlParseException(type + " has no property " + attribute.Name.LocalName);
                    property.SetValue(element, Convert(attribute.Value, property.PropertyType));
                }
            }
            if (element is DataTemplate) return;
            foreach (var child in xaml.Elements())
            {
                int dot = child.Name.LocalName.IndexOf('.');
                if (dot < 0)
                    Set(element, ContentProperty(type), new[] { child }, component, scope);
                else
                    Set(element, type.GetProperty(child.Name.LocalName.Substring(dot + 1)), child.Elements(), component, scope);
            }
        }

        /// <summary>Adds the elements to a collection property, or sets the property to the element.</summary>
        private static void Set(object element, PropertyInfo property, IEnumerable<XElement> children, object component, Dictionary<string, object> scope)
        {
            if (property == null) throw new XamlParseException(element.GetType() + " takes no such content");
            foreach (var child in children)
            {
                object value = Activator.CreateInstance(TypeOf(child.Name));
                Fill(value, child, component, scope);
                if (property.GetValue(element) is IList list)
                    list.Add(value);
                else
                    property.SetValue(element, value);
            }
        }

        private static Type TypeOf(XName name)
        {
            string ns = name.NamespaceName;
            // Only these four CLR namespaces stand for the default XAML namespace. For
            // clr-namespace, the assembly part after ';' is dropped and every loaded assembly is
            // searched, where the SDK's parser uses the named assembly.
            var namespaces = ns.StartsWith("clr-namespace:") ? new[] { ns.Substring(14).Split(';')[0] } : DefaultNamespaces;
            return namespaces
                .SelectMany(n => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(n + "." + name.LocalName)))
                .FirstOrDefault(t => t != null) ?? throw new XamlParseException("Unknown element " + name);
        }

        private static object Convert(string text, Type type)
        {
            if (type.IsEnum) return Enum.Parse(type, text);
            if (type == typeof(ImageSource)) return new BitmapImage(new Uri(text, UriKind.RelativeOrAbsolute));
            if (type == typeof(object)) return text;
            // Only enums, image sources, object and IConvertible types are converted. Values such
            // as a brush or thickness, which the SDK's XAML reads through type converters, fail in
            // ChangeType.
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
