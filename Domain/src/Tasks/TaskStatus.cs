/*
 * Persistable task status with a name. The static fields hold status ids, and WaitingStatus builds
 * a new instance on each call, with Id 0 to match Waiting.
 */
using System;
using Domain.Core;

namespace Domain.Tasks
{
    [Serializable]
    public class TaskStatus : PersistableEntity
    {
        public static int Waiting = 0;
        public static int Processed = 1;
        public static int Complete = 7;

        public virtual string Name { get; set; }

        public static TaskStatus WaitingStatus()
        {
            return new TaskStatus
            {
                Id = 0,
                Name = "Waiting"
            };
        }
    }
}
