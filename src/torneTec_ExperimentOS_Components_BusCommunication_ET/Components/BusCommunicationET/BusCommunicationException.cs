using System;

namespace torneTec.Veos.Components.BusCommunication
{
    /// <summary>
    ///  The Exception that is thrown when a Bus Communication Components specific error occurred.
    /// </summary>
    public sealed class BusCommunicationException : Exception
    {
        /// <summary>
        ///  Initializes a new instance of the <see cref="BusCommunicationException"/> class.
        /// </summary>
        /// <param name="exceptionText">The message describing the error.</param>
        public BusCommunicationException(string exceptionText) : base(exceptionText) { }

        /// <summary>
        ///  Initializes a new instance of the <see cref="BusCommunicationException"/> class.
        /// </summary>
        /// <param name="exceptionText">The message describing the error.</param>
        /// <param name="innerException">The exception from a previous catch clause.</param>
        public BusCommunicationException(string exceptionText, Exception innerException) : base(exceptionText, innerException) { }
    }
}
