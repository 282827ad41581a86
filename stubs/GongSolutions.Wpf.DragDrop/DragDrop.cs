// Stand-in for GongSolutions' WPF drag-and-drop library, which no registry here serves. It holds only
// the two attached properties the code sets, and with both on one list it lets the list's items be
// reordered by dragging them within it.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop
{
    public static class DragDrop
    {
        public static readonly DependencyProperty IsDragSourceProperty =
            DependencyProperty.RegisterAttached("IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty =
            DependencyProperty.RegisterAttached("IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

        public static void SetIsDragSource(UIElement element, bool value) => element.SetValue(IsDragSourceProperty, value);

        public static void SetIsDropTarget(UIElement element, bool value) => element.SetValue(IsDropTargetProperty, value);

        private static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ItemsControl list && (bool)e.NewValue)
                list.PreviewMouseMove += StartDrag;
            else if (d is ItemsControl old)
                old.PreviewMouseMove -= StartDrag;
        }

        private static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ItemsControl list)
            {
                list.AllowDrop = (bool)e.NewValue;
                list.Drop -= DropItem;
                if ((bool)e.NewValue)
                    list.Drop += DropItem;
            }
        }

        private static object ItemAt(ItemsControl list, DependencyObject source)
        {
            var container = ItemsControl.ContainerFromElement(list, source);
            return container == null ? null : list.ItemContainerGenerator.ItemFromContainer(container);
        }

        private static void StartDrag(object sender, MouseEventArgs e)
        {
            var list = (ItemsControl)sender;
            // Any move with the left button down starts a drag here, with no minimum distance; the
            // library waits for the system drag threshold.
            if (e.LeftButton != MouseButtonState.Pressed)
                return;

            var item = ItemAt(list, e.OriginalSource as DependencyObject);
            if (item != null && item != DependencyProperty.UnsetValue)
                System.Windows.DragDrop.DoDragDrop(list, new DataObject(typeof(DragDrop), item), DragDropEffects.Move);
        }

        /// <summary>
        /// Moves the dragged item to the place of the item it is dropped on, within the same list.
        /// </summary>
        private static void DropItem(object sender, DragEventArgs e)
        {
            var list = (ItemsControl)sender;
            var items = (list.ItemsSource ?? list.Items) as IList;
            var dragged = e.Data.GetData(typeof(DragDrop));
            var target = ItemAt(list, e.OriginalSource as DependencyObject);
            if (items == null || dragged == null || target == null || !items.Contains(dragged))
                return;

            // The dragged item takes the target's index whichever part of the target it is dropped
            // on, whereas the library picks before or after from the drop position.
            var to = items.IndexOf(target);
            if (to < 0 || Equals(target, dragged))
                return;

            items.Remove(dragged);
            items.Insert(to, dragged);
        }
    }
}
