// Stand-in for the vendor's menu controls of xmlns http://schemas.infragistics.com/xaml, which NuGet does not serve here:
// only the members that TestXamContextMenu's MainWindow.xaml uses.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "XamMenus")]

namespace XamMenus
{
    public enum OpenMode
    {
        None,
        LeftClick
    }

    public class XamContextMenu : ContextMenu
    {
    }

    public class XamMenuItem : MenuItem
    {
    }

    /// <summary>
    /// Which menu opens, and on which click.
    /// </summary>
    public class ContextMenuManager
    {
        public OpenMode OpenMode { get; set; }

        public ContextMenu ContextMenu { get; set; }
    }

    /// <summary>
    /// Attaches a ContextMenuManager to an element and opens its menu when the element is clicked.
    /// </summary>
    public static class ContextMenuService
    {
        public static readonly DependencyProperty ManagerProperty = DependencyProperty.RegisterAttached(
            "Manager", typeof(ContextMenuManager), typeof(ContextMenuService), new PropertyMetadata(null, OnManagerChanged));

        public static ContextMenuManager GetManager(DependencyObject element)
        {
            return (ContextMenuManager)element.GetValue(ManagerProperty);
        }

        public static void SetManager(DependencyObject element, ContextMenuManager value)
        {
            element.SetValue(ManagerProperty, value);
        }

        private static void OnManagerChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            // handledEventsToo, since a Button marks its own left click as handled.
            if (e.OldValue == null)
                ((UIElement)element).AddHandler(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventHandler(OnLeftClick), true);
        }

        private static void OnLeftClick(object sender, MouseButtonEventArgs e)
        {
            var element = (FrameworkElement)sender;
            var manager = GetManager(element);
            if (manager == null || manager.OpenMode != OpenMode.LeftClick || manager.ContextMenu == null)
                return;

            // The menu is outside the visual tree, so it takes the element's DataContext for its bindings.
            manager.ContextMenu.DataContext = element.DataContext;
            manager.ContextMenu.PlacementTarget = element;
            manager.ContextMenu.IsOpen = true;
        }
    }
}
