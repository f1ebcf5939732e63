/*
 * Creates a user in the payments storage and refuses a login that already exists. The new user
 * receives its group's permissions. After a flush, the password is set through the
 * UserWithPassword entity fetched by the new user's Id. The response is empty.
 */
using System;
using NHibernate;
using NHibernate.Criterion;

namespace BusinessLogic.Commands.Users
{
  public class AddUserCommand : BasicUserCommand
  {
    public string Password { get; set; }

    public override Response ExecuteBy(IStorageManager manager)
    {
      Response response = new Response();
      manager.WithPaymentsStorageDo(session => {
                                      // No match gives null and creation goes ahead. More than one
                                      // user with this login makes UniqueResult throw.
                                      var user = session.CreateCriteria<Domain.User>().Add(Restrictions.Eq("Login", User.Login)).UniqueResult();
                                      if (user != null)
                                      {
                                        throw new Exception("User already exists");
                                      }
                                      var group = session.Get<Domain.UserGroup>(User.Group.Id);
                                      User.Permissions = group.Permissions;
                                      session.Save(User);
                                      // The flush writes the user row first, so Get can find the
                                      // UserWithPassword record by the new Id.
                                      session.Flush();
                                      var userWithPassword = session.Get<Domain.UserWithPassword>(User.Id);
                                      userWithPassword.Password = Password;
                                      session.Update(userWithPassword);
                                    });
      return response;
    }

    protected override void FillDataTransferFields(TransferObject transfer)
    {
      base.FillDataTransferFields(transfer);
      transfer.Add("Password", Password);
    }
  }
}
