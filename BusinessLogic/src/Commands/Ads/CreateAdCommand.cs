/*
 * Creates an ad in the payments storage and names its content files after the new id. It then
 * writes those files and, on the caller's side, adds the saved ad to the user's ad list.
 */
using System.Collections;
using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;
using Domain.Advertisement;
using NHibernate;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Ads
{
    public class CreateAdCommand : BasicAdCommand
    {
        public UserData UserData { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDo(session =>
                {
                    var ad = new Ad { Name = AdName};
                    // Save and Flush run first so that ad.Id is assigned before it prefixes the
                    // file names. For example, id 7 and content "banner.png" give "7.banner.png".
                    session.Save(ad);
                    session.Flush();
                    if (PreviewContent != null)
                    {
                        ad.PreviewContentName = ad.Id + "." + PreviewContent.Name;    
                    }
                    if (FullContent != null)
                    {
                        ad.FullContentName = ad.Id + "." + FullContent.Name;    
                    }                    
                    session.Update(ad);
                    SaveContentsTo(ad);
                    response.Add(ad);
                });
            return response;
        }

        /// <summary>
        /// UserData is not part of the transfer data, so this step uses the caller's own instance.
        /// result[0] is the one saved ad.
        /// </summary>
        public override void ProceedResult(IModelManager entityManager, ArrayList result)
        {
            var aspect = (IListAspect)entityManager.GetAspect(UserData, UserDataAspects.Ads);
            aspect.AddItem(result[0]);
        }
    }
}
