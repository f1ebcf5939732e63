/*
 * Base for padders that widen a value to Length using the first character of Char. The defaults,
 * empty Char and Length 0, leave values unchanged.
 */
using System;
using Domain.Core;

namespace Domain.Providers.Reports
{
    [Serializable]
    public abstract class FieldPadder : IFieldPadder
    {
        protected FieldPadder()
        {
            Char = "";
            Length = 0;
        }

        #region IFieldPadder Members

        public string Char { get; set; }
        public int Length { get; set; }

        public abstract string AddPadding(string value);

        #endregion

        protected char PaddingChar()
        {
            // An empty Char pads with a space; a longer string contributes only its first
            // character.
            if (Char == "")
            {
                return ' ';
            }
            return Char[0];
        }
    }
}
