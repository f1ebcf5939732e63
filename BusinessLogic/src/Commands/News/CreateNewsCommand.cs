/*
 * Stores a new user message stamped with the current local time and adds it to the user's message
 * list in the caller's model.
 */
using System;
using System.Collections;
using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;
using Domain.News;
using NHibernate;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.News
{
    public class CreateNewsCommand : Command
    {
        public UserData UserData { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }

        public override Response ExecuteBy(IStorageManager manager)
        {
            var response = new Response();
            manager.WithPaymentsStorageDo(session =>
            {
                // The timestamp is taken when the command executes, not when it is built.
                var message = new UserMessage { Title = Title, Content = Content, DateTime = DateTime.Now};
                session.Save(message);
                response.Add(message);
            });
            return response;
        }

        /// <summary>
        /// result[0] is the one saved message. UserData is not in the transfer data, so the
        /// caller's own instance is used.
        /// </summary>
        public override void ProceedResult(IModelManager entityManager, ArrayList result)
        {
            var aspect = (IListAspect)entityManager.GetAspect(UserData, UserDataAspects.UserMessages);
            aspect.AddItem(result[0]);
        }

        public override TransferObject AsTransferObject()
        {
            var transfer = new TransferObject
                           {
                               Clazz = GetType()
                           };
            FillTransferData(transfer);
            return transfer;
        }

        /// <summary>
        /// Only the title and content travel; subclasses can add fields by overriding this method.
        /// </summary>
        public virtual void FillTransferData(TransferObject transfer)
        {
            transfer.Add("Title", Title);
            transfer.Add("Content", Content);
        }
    }
}
