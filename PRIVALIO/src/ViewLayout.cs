using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace PRIVALIO
{
    /// <summary>
    /// Plain placing and captions for the two pages built in code.
    /// </summary>
    internal static class ViewLayout
    {
        /// <summary>
        /// Every button, label and check box field of the page without content shows its name.
        /// </summary>
        public static void Caption(object page)
        {
            foreach (FieldInfo field in page.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                ContentControl control = field.GetValue(page) as ContentControl;
                if (control != null && !(control is UserControl) && control.Content == null)
                    control.Content = field.Name;
            }
        }

        /// <summary>
        /// Places the children of a canvas left to right, in rows no wider than width.
        /// </summary>
        public static void Flow(Canvas canvas, double width)
        {
            double left = 0, top = 0, rowHeight = 0;
            foreach (UIElement child in canvas.Children)
            {
                child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                Size size = child.DesiredSize;
                if (left > 0 && left + size.Width > width)
                {
                    left = 0;
                    top += rowHeight + 4;
                    rowHeight = 0;
                }
                Canvas.SetLeft(child, left);
                Canvas.SetTop(child, top);
                left += size.Width + 4;
                rowHeight = Math.Max(rowHeight, size.Height);
            }
        }

        /// <summary>
        /// Places elements of a canvas one under the other from (left, top).
        /// </summary>
        public static void Column(double left, double top, params FrameworkElement[] elements)
        {
            foreach (FrameworkElement element in elements)
            {
                element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                Canvas.SetLeft(element, left);
                Canvas.SetTop(element, top);
                top += element.DesiredSize.Height + 4;
            }
        }

        /// <summary>
        /// Gives controls a style of the program's resources and builds their template, so the
        /// template parts the pages look up are there.
        /// </summary>
        public static void SetStyle(FrameworkElement page, string key, params Control[] controls)
        {
            Style style = (Style)page.FindResource(key);
            foreach (Control control in controls)
            {
                control.Style = style;
                control.ApplyTemplate();
            }
        }
    }
}
