/*
 * Reads every Ad row in a payments storage session into a Response, and is the list command
 * matched for the Ads aspect; with no parameters, its transfer object holds only its class.
 */
using System;
using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;
using Domain.Advertisement;
using NHibernate;
using NHibernate.Criterion;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Ads
{
    /// <summary>
    /// Loads every Ad with no filter or limit.
    /// </summary>
    [Serializable]
    public class LoadAdsCommand : LoadListAspectCommand
    {
        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDo(session =>
            {
                // No order is added, so rows come back in whatever order the database returns
                // them.
                var request = session.CreateCriteria(typeof(Ad)).List();                
                response.AddAll(request);
            });
            return response;
        }

        /// <summary>
        /// ListLoadCommandFor uses this match to reuse a registered command instead of creating a
        /// new one.
        /// </summary>
        public override bool IsFor(IDescription description)
        {
            // Chosen for the Ads aspect.
            return description.IsSameAs(UserDataAspects.Ads);
        }

        public override TransferObject AsTransferObject()
        {
            return new TransferObject
            {
                Clazz = GetType()
            };
        }
    }
}
