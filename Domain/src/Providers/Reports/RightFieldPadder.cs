/*
 * Pads on the right to Length: 7 with Length 3 and the default Char becomes 7 followed by two
 * spaces.
 */
using System;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class RightFieldPadder : FieldPadder
    {
        #region Overrided methods

        public override string AddPadding(string value)
        {
            return value.PadRight(Length, PaddingChar());
        }

        #endregion
    }
}
