/*
 * Holds a form's location, size, window state and an optional invalidation string, and converts
 * them to and from pipe-separated text. ConvertToString writes the point, the size, the state name
 * and, if present, the parameter, joined by '|'. Parse splits that text and passes the first three
 * tokens to Utils parsers, returning Empty whenever the shape or any token does not fit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PeldeTra
{
    public struct FormWindowCompleteState
    {
        /// <summary>
        /// Never assigned, so it is the default value: zero location and size, Normal state and a
        /// null invalidation parameter.
        /// </summary>
        public static readonly FormWindowCompleteState Empty;

        public Point Location { get; private set; }
        public Size Size { get; private set; }
        public FormWindowState WindowState { get; private set; }
        public string InvalidationParameter { get; private set; }

        public FormWindowCompleteState(Point location, Size size, FormWindowState windowState, string invalidationParameter)
            : this()
        {
            this.Location = location;
            this.Size = size;
            this.WindowState = windowState;
            this.InvalidationParameter = invalidationParameter;
        }

        public override bool Equals(object obj)
        {
            // Null and boxed values of any other type compare unequal.
            if (!(obj is FormWindowCompleteState))
                return false;

            var otherObj = (FormWindowCompleteState)obj;
            return this.Location == otherObj.Location
                && this.Size == otherObj.Size
                && this.WindowState == otherObj.WindowState
                && this.InvalidationParameter == otherObj.InvalidationParameter;
        }

        /// <summary>
        /// We are not handling the invalidation parameters here
        /// This is meant to be used in conjuction with the main parameters
        /// </summary>
        public override int GetHashCode()
        {
            // States that differ only in InvalidationParameter share a hash, while Equals still
            // tells them apart.
            return this.Location.GetHashCode()
                ^ this.Size.GetHashCode()
                ^ this.WindowState.GetHashCode();
        }

        public static FormWindowCompleteState Parse(string text)
        {
            if (null == text)
                return FormWindowCompleteState.Empty;

            var stringTokens = text.Split('|');
            // Three tokens give a null invalidation parameter and four give the fourth token; any
            // other count, such as the single token of "Empty", yields Empty.
            if (stringTokens.Length < 3 || stringTokens.Length > 4)
                return FormWindowCompleteState.Empty;

            Point location;
            Size size;
            FormWindowState formWindowState;

            var invalidationParameter = stringTokens.Length > 3 ? stringTokens[3] : null;

            // The checks stop at the first token that fails, and any failure makes the whole
            // result Empty.
            if (Utils.TryParsePoint(stringTokens[0], out location)
                && Utils.TryParseSize(stringTokens[1], out size)
                && Utils.TryParseEnum<FormWindowState>(stringTokens[2], out formWindowState))
                return new FormWindowCompleteState(location, size, formWindowState, invalidationParameter);

            return FormWindowCompleteState.Empty;
        }

        /// <summary>
        /// Converts a Value into the String that Parse can convert back to this value
        /// </summary>
        public static string ConvertToString(FormWindowCompleteState value)
        {
            // Because Empty is the default value, a Normal window at (0,0) with size 0x0 and no
            // parameter is also written as "Empty".
            if (value.Equals(FormWindowCompleteState.Empty))
                return "Empty";

            List<string> returnedTokens = new List<string>();
            returnedTokens.Add("{" + value.Location.X + "," + value.Location.Y + "}");
            returnedTokens.Add("{" + value.Size.Width + "," + value.Size.Height + "}");
            returnedTokens.Add(value.WindowState.ToString());

            // Leaving out a null parameter gives three tokens, which Parse turns back into null. A
            // parameter containing '|' would add tokens and make Parse return Empty.
            if (null != value.InvalidationParameter)
                returnedTokens.Add(value.InvalidationParameter);

            return String.Join("|", returnedTokens.ToArray());
        }
    }
}
