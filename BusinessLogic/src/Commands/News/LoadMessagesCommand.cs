/*
 * Loads all user messages for the user messages list aspect.
 */
using System;
using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;
using NMagritte.Descriptions;
using NHibernate.Criterion;
using NHibernate.Transform;
using System.Collections.Generic;
using Domain.News;

namespace BusinessLogic.Commands.News
{
    [Serializable]
    public class LoadMessagesCommand : LoadListAspectCommand
    {
        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDo(session =>
                {
                    // No filter or ordering is applied, so the list comes back in whatever order
                    // the storage returns it.
                    var request = session.CreateCriteria(typeof (UserMessage)).List();
                    response.AddAll(request);
                });
            return response;
        }

        /// <summary>
        /// Lets ListLoadCommandFor reuse this command for the user messages description.
        /// </summary>
        public override bool IsFor(IDescription description)
        {
            return description.IsSameAs(UserDataAspects.UserMessages);
        }

        /// <summary>
        /// The transfer object carries only the command type.
        /// </summary>
        public override TransferObject AsTransferObject()
        {
            return new TransferObject
                   {
                       Clazz = GetType()
                   };
        }
    }
}
