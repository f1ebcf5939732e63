/*
 * Names its package "operatorsUpdate.7z" and carries a provider and a commission profile, while
 * sharing the rest of its behavior with SendSharePointDataCommand.
 */
using NHibernate;
using Domain.Providers;
using Domain.Profiles;

namespace BusinessLogic.Commands.Points
{
    public class SendProviderUpdatePointCommand : SendSharePointDataCommand
    {
        public override string PointDataFilename
        {
            get { return "operatorsUpdate.7z"; }
        }
        public ProviderData Provider
        {
            get;
            set;
        }

        public ComissionProfile Comission
        {
            get;
            set;
        }

        /// <summary>
        /// The override has an empty body, so this class writes no server file of its own.
        /// </summary>
        public override void WriteDataServerFile(ISession session)
        {
        }
    }
}
