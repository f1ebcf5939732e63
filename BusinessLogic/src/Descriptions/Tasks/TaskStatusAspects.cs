/*
 * Describes the Id and Name of Domain.Tasks.TaskStatus as NMagritte descriptions built with
 * Aspect.Of: Id is flagged as the identity, and Name is marked by BeName.
 */
using NMagritte.Descriptions;
using NMagritte.Helpers;

namespace BusinessLogic.Descriptions.Tasks
{
    public static class TaskStatusAspects
    {
        /// <summary>
        /// Calling this forces the static description fields to initialize, which the explicit
        /// static constructor ties to the type's first use.
        /// </summary>
        public static void Initialize()
        {
        }

        static TaskStatusAspects()
        {
        }

        public static IntDescription<Domain.Tasks.TaskStatus> Id = Aspect.Of<IntDescription<Domain.Tasks.TaskStatus>>("Id", d =>
        {
            d.DisplayName = "Код";
            d.IsIdentity = true;
            d.Getter = o => o.Id;
            d.Setter = (o, v) => o.Id = v;
        });

        public static TextDescription<Domain.Tasks.TaskStatus> Name = Aspect.Of<TextDescription<Domain.Tasks.TaskStatus>>("Name", d =>
        {
            d.DisplayName = "Имя";
            d.BeName();
            d.Getter = o => o.Name;
            d.Setter = (o, v) => o.Name = v;
        });
    }
}
