/*
 * Defines an exception for signalling a failure, with an optional message and inner cause; the
 * protected constructor rebuilds it on deserialization.
 */
namespace BusinessLogic.LicenseSupport {
    using System;

    [Serializable]
    public class LicenseFailed : Exception {
        public LicenseFailed() {}
        public LicenseFailed(string message) : base(message) {}
        public LicenseFailed(string message, Exception innerException) : base(message, innerException) {}
        protected LicenseFailed(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
    }
}
