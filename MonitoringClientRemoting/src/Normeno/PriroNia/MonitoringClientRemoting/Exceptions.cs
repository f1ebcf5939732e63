using System;
using System.Runtime.Serialization;

namespace Normeno.PriroNia.MonitoringClientRemoting
{
    /// <summary>
    /// The server refuses a call the agent has no right to.
    /// </summary>
    [Serializable]
    public class PermissionDeniedException : Exception
    {
        public PermissionDeniedException() { }

        public PermissionDeniedException(string message) : base(message) { }

        protected PermissionDeniedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// A call failed on the server; the message says why and is shown to the user.
    /// </summary>
    [Serializable]
    public class ServerSideException : Exception
    {
        public ServerSideException() { }

        public ServerSideException(string message) : base(message) { }

        protected ServerSideException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// The client id of a call belongs to no live session, so the client must sign in again.
    /// </summary>
    [Serializable]
    public class NotLoggedInException : Exception
    {
        public NotLoggedInException() { }

        public NotLoggedInException(string message) : base(message) { }

        protected NotLoggedInException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
