/*
 * Issues a point command that blocks or unblocks a terminal: BlockState picks the terminal command
 * type and is also sent with the base transfer fields.
 */
using Domain;

namespace BusinessLogic.Commands.Points
{
    public class BlockPointCommand : SimplePointCommand
    {
        public bool BlockState
        {
            get;
            set;
        }

        /// <summary>
        /// Terminal command type 14 blocks the point and 15 unblocks it.
        /// </summary>
        public override int TerminalCommandType()
        {
            // An unset BlockState stays false, so a new command unblocks unless the flag is set.
            if (BlockState) return TerminalCommand.BlockType;
            else return TerminalCommand.UnblockType;
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("BlockState", BlockState);
        }
    }
}
