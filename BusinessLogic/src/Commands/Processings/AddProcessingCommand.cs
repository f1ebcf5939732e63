/*
 * Adds a processing record together with its bank requisites, then appends it to the user's
 * processings list.
 */
using System;
using System.Collections;
using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;
using NMagritte.Descriptions;
using NMagritte.Observables;
using NHibernate;

namespace BusinessLogic.Commands.Processings
{
    [Serializable]
    public class AddProcessingCommand : AddEntityCommand
    {
        public UserData UserData { get; set; }

        /// <summary>
        /// An existing processing with the same id counts as a duplicate.
        /// </summary>
        public override bool CheckSameEntityExistence(ISession session)
        {
            var processing = ((Domain.Processing)Entity);
            return session.Get<Domain.Processing>(processing.Id) != null;
        }

        /// <summary>
        /// The requisites are saved and flushed first so that their id exists. That id is then
        /// copied into BankRequisitiesId before the processing is updated.
        /// </summary>
        public override void SaveExtraEntityData(ISession session)
        {
            var processing = ((Domain.Processing)Entity);
            session.Save(processing.BankRequisities);
            session.Flush();
            processing.BankRequisitiesId = processing.BankRequisities.Id;
            session.Update(processing);
        }

        /// <summary>
        /// The base handling runs first, and then result[0] is added to the list.
        /// </summary>
        public override void ProceedResult(IModelManager manager, ArrayList result)
        {
            base.ProceedResult(manager, result);
            var aspect = (IListAspect)manager.GetAspect(UserData, UserDataAspects.Processings);
            aspect.AddItem(result[0]);
        }
    }
}
