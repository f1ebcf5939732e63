/*
 * Loads every processing record, unfiltered and unordered, as the list behind the processings
 * aspect.
 */
using System;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Points;
using BusinessLogic.Descriptions;
using Domain;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands
{
    [Serializable]
    public class LoadProcessingsCommand : LoadListAspectCommand
    {
        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDo(session =>
          {
              var query = session.CreateCriteria(typeof(Processing)).List();
              response.AddAll(query);
          });
            return response;
        }

        /// <summary>
        /// ListLoadCommandFor uses this check to match a registered command to a description.
        /// </summary>
        public override bool IsFor(IDescription description)
        {
            return description.IsSameAs(UserDataAspects.Processings);
        }

        /// <summary>
        /// Only the command type is sent; no aspect or identity fields are added here.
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
