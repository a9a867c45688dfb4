// Stand-in for Extended.Wpf.Toolkit (Xceed.Wpf.Toolkit, package not served here): IntegerUpDown and
// TimePicker with the members that 038_LorbeDor's IntegerUpDownEx and TimePickerEx use. Each is a
// control holding one TextBox; its text is parsed into Value and Value is shown as text.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Xceed.Wpf.Toolkit
{
    public enum DateTimeFormat
    {
        FullDateTime,
        LongDate,
        LongTime,
        ShortDate,
        ShortTime,
        Custom,
    }

    /// <summary>Base of the toolkit's text input controls: a TextBox whose text changes go to OnTextChanged.</summary>
    public abstract class InputBase : Control
    {
        protected InputBase()
        {
            TextBox = new TextBox();
            AddVisualChild(TextBox);
            TextBox.TextChanged += (s, e) =>
            {
                string previous = _text;
                _text = TextBox.Text;
                OnTextChanged(previous, _text);
            };
        }

        private string _text = string.Empty;

        protected TextBox TextBox { get; }

        public CultureInfo CultureInfo { get; set; } = CultureInfo.CurrentCulture;

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index)
        {
            return TextBox;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            TextBox.Measure(constraint);
            return TextBox.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            TextBox.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        protected virtual void OnTextChanged(string oldValue, string newValue)
        {
        }
    }

    /// <summary>Integer input with optional bounds and a default shown for empty text.</summary>
    public class IntegerUpDown : InputBase
    {
        public int? Value { get; set; }

        public int? Minimum { get; set; }

        public int? Maximum { get; set; }

        public int? DefaultValue { get; set; }

        public bool DisplayDefaultValueOnEmptyText { get; set; }

        protected override void OnTextChanged(string oldValue, string newValue)
        {
            if (string.IsNullOrEmpty(newValue))
            {
                Value = DisplayDefaultValueOnEmptyText ? DefaultValue : null;
            }
            else if (int.TryParse(newValue, NumberStyles.Integer, CultureInfo, out int value))
            {
                Value = value;
            }
        }
    }

    /// <summary>Time input in the given format.</summary>
    public class TimePicker : InputBase
    {
        public DateTime? Value { get; set; }

        public string FormatString { get; set; }

        public DateTimeFormat Format { get; set; } = DateTimeFormat.ShortTime;

        protected override void OnTextChanged(string previousValue, string currentValue)
        {
            string format = Format == DateTimeFormat.Custom ? FormatString : CultureInfo.DateTimeFormat.ShortTimePattern;
            if (DateTime.TryParseExact(currentValue, format, CultureInfo, DateTimeStyles.None, out DateTime value))
            {
                Value = value;
            }
        }

        /// <summary>Selects the part of the text (hours or minutes) at the given index.</summary>
        protected void PerformKeyboardSelection(int index)
        {
            string text = TextBox.Text;
            int colon = text.IndexOf(':');
            if (colon < 0 || index <= colon)
            {
                TextBox.Select(0, colon < 0 ? text.Length : colon);
            }
            else
            {
                TextBox.Select(colon + 1, text.Length - colon - 1);
            }
        }
    }
}
