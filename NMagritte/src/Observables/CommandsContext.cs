/*
 * Holds the list of objects commands are evaluated against and raises Changed whenever that list
 * is replaced.
 */
using System;
using System.Collections;

namespace NMagritte.Observables
{
    public class CommandsContext : ICommandsContext
    {
        private ArrayList contents;

        public event Action Changed;

        private void TriggerChanged()
        {
            if (Changed != null)
                Changed();
        }

        public CommandsContext()
        {
            this.contents = new ArrayList();
        }

        public ArrayList Contents
        {
            get
            {
                return this.contents;
            }
            // Only replacing the list raises Changed; adding to or removing from Contents in place
            // does not.
            set
            {
                this.contents = value;
                this.TriggerChanged();
            }
        }
    }
}
