using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace IxveliaRetail_Common
{
    /// <summary>
    /// Label/value rows laid out as text lines of a given width (confirmation dialogs).
    /// </summary>
    public class LabelValueList
    {
        private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

        public void Add(string label, string value)
        {
            items.Add(new KeyValuePair<string, string>(label, value));
        }

        public string ToString(int width)
        {
            var sb = new StringBuilder();
            Write(width, Color.Empty, (text, color) => sb.Append(text));
            return sb.ToString();
        }

        /// <summary>
        /// One line a row: the label on the left, the value right-aligned to maxLength; a row too
        /// long for one line puts the value on the next line.
        /// </summary>
        public void Write(int maxLength, Color defaultColor, Action<string, Color> write)
        {
            foreach (var item in items)
            {
                string label = item.Key ?? "";
                string value = item.Value ?? "";
                if (label.Length + 1 + value.Length > maxLength)
                {
                    write(label + "\r\n", defaultColor);
                    label = "";
                }
                write(label + value.PadLeft(maxLength - label.Length) + "\r\n", defaultColor);
            }
        }
    }
}
