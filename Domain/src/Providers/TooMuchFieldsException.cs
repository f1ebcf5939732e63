/*
 * Exception type with no message or data of its own, created only through the parameterless
 * constructor.
 */
using System;

namespace Domain.Providers
{
    public class TooMuchFieldsException : Exception
    {
        public TooMuchFieldsException()
        {
        }
    }
}
