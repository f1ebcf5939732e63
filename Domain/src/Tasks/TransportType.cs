/*
 * Describes a kind of transport by name and class name, whether it works with files, and its
 * parameter format.
 */
using System;
using Domain.Core;

namespace Domain.Tasks
{
    [Serializable]
    public class TransportType : PersistableEntity
    {
        private ParamsFormat paramsFormat;

        public virtual string Name { get; set; }
        public virtual bool IsFileTransport { get; set; }
        public virtual string ClassName { get; set; }

        public virtual ParamsFormat ParamsFormat
        {
            get
            {
                // The format is created on first read, so the getter never returns null, even
                // after null has been assigned.
                if (paramsFormat == null)
                    paramsFormat = new ParamsFormat();

                return paramsFormat;
            }
            set { paramsFormat = value; }
        }
    }
}
