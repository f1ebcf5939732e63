/*
 * Contracts for the command layer. A command runs against an IStorageManager, can be turned into a
 * TransferObject, reports which description it serves, and handles its results on the model side.
 * IStorageManager hands out NHibernate sessions through callbacks, with a separate read variant
 * for the payments storage.
 */
using System;
using System.Collections;
using BusinessLogic.Commands;
using NHibernate;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic
{
    public interface ICommand
    {
        Response ExecuteBy(IStorageManager manager);
        TransferObject AsTransferObject();
        bool IsFor(IDescription description);
        void ResultReceived(IModelManager manager, Response response);
        void ProceedResult(IModelManager manager, ArrayList result);
    }

    public interface ICommandExecutor
    {
        Response Execute(ICommand command);
    }

    public interface IStorageManager
    {
        void WithPaymentsStorageDoRead(Action<ISession> action);
        void WithPaymentsStorageDo(Action<ISession> action);
        void WithBackStorageDo(Action<ISession> action);
    }

    public interface ITransferBuilder
    {
        void Build();
        TransferObject Data { get; }
    }

    public interface IUpdater
    {
        void DoUpdate();
    }
}
