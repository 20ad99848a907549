using System;

namespace com.prisavik.bop.client
{
    /// <summary>
    /// Raised for every failure of a gateway call: transport errors, error replies and replies
    /// that can't be read.
    /// </summary>
    public class BopException : Exception
    {
        public BopException(String message) : base(message)
        {
        }

        public BopException(String message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// An error with the platform's code; the Message reads "code:message".
        /// </summary>
        public BopException(String code, String message) : base(code + ":" + message)
        {
        }
    }
}
