using System;
using System.Linq;

namespace GarbeVia.BusinessLayer.Exceptions
{
    /// <summary>
    /// Handles version toggling of model access from startup application.
    /// </summary>
    public class IncompatibleVersionException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IncompatibleVersionException"/> class.
        /// </summary>
        public IncompatibleVersionException() : base() { }
    }

    /// <summary>
    /// Universal exception handler for entity exceptions
    /// </summary>
    public class GarbeViaException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GarbeViaException"/> class.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="message">The message.</param>
        public GarbeViaException(Exception exception, string message = "") : base(message, exception) { }
    }
}
