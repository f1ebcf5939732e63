/*
 * Signals a missing description for an aspect; the message joins the entity type name and the
 * aspect name with a dot.
 */
using System;

namespace NMagritte.Descriptions
{
    public class DescriptionAbsentException : Exception
    {
        public DescriptionAbsentException()
        {
        }

        public DescriptionAbsentException(Type entityClass, string aspectName)
            : base("Description of " + entityClass.Name + "." + aspectName + " absent")
        {
        }
    }
}
