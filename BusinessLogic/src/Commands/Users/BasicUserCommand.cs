/*
 * Base for user commands: carries the User, adds it to the transfer after the base fields, and
 * matches no description.
 */
using BusinessLogic.Commands.Core;
using Domain;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Users
{
  public abstract class BasicUserCommand : Command
  {
    public User User { get; set; }

    protected override void FillDataTransferFields(TransferObject transfer)
    {
      base.FillDataTransferFields(transfer);
      transfer.Add("User", User);
    }

    public override bool IsFor(IDescription description)
    {
      return false;
    }
  }
}
