/*
 * Edits a processing record by saving or updating its bank requisites, then copying their id into
 * BankRequisitiesId before updating the record.
 */
using System;
using BusinessLogic.Commands.Core;
using NHibernate;

namespace BusinessLogic.Commands.Processings
{
    [Serializable]
    public class EditProcessingCommand : EditEntityCommand
    {
        public override void SaveExtraEntityData(ISession session)
        {
            var processing = ((Domain.Processing)Entity);
            session.SaveOrUpdate(processing.BankRequisities);
            session.Flush();
            processing.BankRequisitiesId = processing.BankRequisities.Id;
            session.Update(processing);            
        }
    }
}
