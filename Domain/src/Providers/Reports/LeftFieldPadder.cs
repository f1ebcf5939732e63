/*
 * Pads on the left to Length: 7 with Length 3 and Char 0 becomes 007.
 */
using System;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class LeftFieldPadder : FieldPadder
    {
        #region Overrided methods

        public override string AddPadding(string value)
        {
            return value.PadLeft(Length, PaddingChar());
        }

        #endregion
    }
}
