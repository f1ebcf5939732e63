/*
 * Persistable record holding one integer command type, with no logic.
 */
using Domain.Core;

namespace Domain
{
    public class  NeedConfirmedCommandType : PersistableEntity
    {
        public virtual int CommandType{ get; set; }

        public NeedConfirmedCommandType()
	    {
	    }

    }
}
