/*
 * Updates an existing ad's name and, for whichever contents were supplied, its content names and
 * files. It then mirrors the new name into the caller's model of that ad.
 */
using System.Collections;
using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.Ads;
using Domain.Advertisement;
using NHibernate;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Ads
{
    public class EditAdCommand : BasicAdCommand
    {
        private Domain.Advertisement.Ad ad;
        public int AdId { get; set; }
        /// <summary>
        /// Setting Ad copies its name and id into AdName and AdId, which are what execution uses.
        /// The Ad object itself is never added to the transfer data.
        /// </summary>
        public Ad Ad
        {
            get { return ad; }
            set
            {
                ad = value;
                AdName = ad.Name;
                AdId = ad.Id;
            }
        }

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDo(session =>
            {
                var newAd = session.Get<Ad>(AdId);
                newAd.Name = AdName;                
                // Only a supplied content gets a new "<id>.<name>" name. An omitted one keeps its
                // stored name, and SaveContentsTo leaves its file as it is.
                if (PreviewContent != null)
                {
                    newAd.PreviewContentName = newAd.Id + "." + PreviewContent.Name;
                }
                if (FullContent != null)
                {
                    newAd.FullContentName = newAd.Id + "." + FullContent.Name;
                }        
                session.Update(newAd);
                SaveContentsTo(newAd);                
                response.Add(newAd);
            });
            return response;
        }

        public override void FillTransferData(TransferObject transfer)
        {
            base.FillTransferData(transfer);
            transfer.Add("AdId", AdId);
        }

        /// <summary>
        /// Updates the Name aspect of the caller's Ad directly rather than reading anything from
        /// result.
        /// </summary>
        public override void ProceedResult(IModelManager entityManager, ArrayList result)
        {
            var aspect = entityManager.GetAspect(Ad, AdAspects.Name);
            aspect.Value = AdName;
        }
    }
}
