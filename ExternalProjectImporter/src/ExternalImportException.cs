/*
 * Exception that carries an ExceptionEvent so catch sites can read which event failed.
 */
using System;

namespace ExternalProjectImporter
{
    public class ExternalImportException : Exception
    {
        public ExceptionEvent Event { get; private set; }

        public ExternalImportException(ExceptionEvent evt) : this(evt, null) { }
        /// <summary>
        /// Without a message, the event's ToString text becomes the message; the one-argument form
        /// adds no inner exception.
        /// </summary>
        public ExternalImportException(ExceptionEvent evt, Exception inner) : this(evt, evt.ToString(), inner) { }
        public ExternalImportException(ExceptionEvent evt, string msg, Exception inner) : base(msg, inner)
        {
            Event = evt;
        }
    }
}
