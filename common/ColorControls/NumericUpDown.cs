using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// A number box with up and down buttons. The TextChanged of its TextBox bubbles to the
    /// handlers the pages attach to this control. Typing and the buttons keep the value within
    /// 0..255; an empty or non-numeric text reads as -1.
    /// </summary>
    public class NumericUpDown : UserControl
    {
        private const int MaximumValue = 255;

        public TextBox tbColor;

        /// <summary>
        /// Set by the pages while they write values from code; the pages' TextChanged handlers
        /// read it. The control itself does not use it.
        /// </summary>
        public bool bDoNotTriggerTextChange = false;

        public NumericUpDown()
        {
            tbColor = new TextBox { Text = "0", VerticalContentAlignment = VerticalAlignment.Center };
            tbColor.PreviewTextInput += TbColor_PreviewTextInput;
            RepeatButton btnUp = new RepeatButton { Content = "+", Padding = new Thickness(0) };
            btnUp.Click += (sender, e) => Step(1);
            RepeatButton btnDown = new RepeatButton { Content = "-", Padding = new Thickness(0) };
            btnDown.Click += (sender, e) => Step(-1);

            Grid grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(14) });
            grid.RowDefinitions.Add(new RowDefinition());
            grid.RowDefinitions.Add(new RowDefinition());
            Grid.SetRowSpan(tbColor, 2);
            Grid.SetColumn(btnUp, 1);
            Grid.SetColumn(btnDown, 1);
            Grid.SetRow(btnDown, 1);
            grid.Children.Add(tbColor);
            grid.Children.Add(btnUp);
            grid.Children.Add(btnDown);
            Content = grid;
        }

        public TextBox TbColor
        {
            get { return tbColor; }
        }

        /// <summary>
        /// Older name of getValue/setValue.
        /// </summary>
        public int Value
        {
            get { return getValue(); }
            set { setValue(value); }
        }

        public int getValue()
        {
            double dValue;
            if (!double.TryParse(tbColor.Text, out dValue))
            {
                return -1;
            }
            return Convert.ToInt32(dValue);
        }

        public void setValue(double dValue)
        {
            tbColor.Text = Math.Round(dValue, 2).ToString();
        }

        private void Step(int iDelta)
        {
            setValue(Math.Max(0, Math.Min(MaximumValue, Math.Max(0, getValue()) + iDelta)));
        }

        /// <summary>
        /// Lets through only digits that keep the typed number within 0..255.
        /// </summary>
        private void TbColor_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string strText = tbColor.Text.Remove(tbColor.SelectionStart, tbColor.SelectionLength).Insert(tbColor.SelectionStart, e.Text);
            int iValue;
            e.Handled = !int.TryParse(strText, NumberStyles.None, CultureInfo.CurrentCulture, out iValue) || iValue > MaximumValue;
        }
    }
}
