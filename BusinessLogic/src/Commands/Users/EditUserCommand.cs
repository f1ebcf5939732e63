/*
 * Copies the edited fields onto the stored user found by login, then updates it. The login is only
 * the lookup key and is never changed. Permissions are reset from the group only when the group
 * differs from the stored one.
 */
using NHibernate;
using NHibernate.Criterion;

namespace BusinessLogic.Commands.Users
{
  public class EditUserCommand : BasicUserCommand
  {
    public override Response ExecuteBy(IStorageManager manager)
    {
      Response response = new Response();
      manager.WithPaymentsStorageDo(session => {
                                      var group = session.Get<Domain.UserGroup>(User.Group.Id);
                                      // Load returns a proxy without querying, so an unknown
                                      // dealer Id shows up only when that proxy is used.
                                      var dealer = session.Load<Domain.Dealer>(User.Dealer.Id);
                                      var existingUser = session.CreateCriteria<Domain.User>().Add(Restrictions.Eq("Login", User.Login)).UniqueResult<Domain.User>();
                                      // Computed before Group is overwritten below. A stored user
                                      // with no group counts as changed. Moving from group 3 to 3
                                      // keeps the current permissions, while moving from 3 to 5
                                      // takes group 5's.
                                      bool groupChanged = existingUser.Group == null || existingUser.Group.Id != User.Group.Id;
                                      existingUser.Name = User.Name;
                                      existingUser.RestrictedEntry = User.RestrictedEntry;
                                      existingUser.Dealer = dealer;
                                      existingUser.Group = group;
                                      existingUser.Email = User.Email;
                                      existingUser.Phone = User.Phone;
                                      existingUser.NoticeTypesSet = User.NoticeTypesSet;
                                      if (groupChanged)
                                      {
                                        existingUser.Permissions = group.Permissions;
                                      }
                                      session.Update(existingUser);
                                    });
      return response;
    }

    public override TransferObject AsTransferObject()
    {
      return base.AsTransferObject();
    }
  }
}
