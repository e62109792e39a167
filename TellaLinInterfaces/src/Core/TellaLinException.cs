/*
 * Declares the common base exception with the four usual constructors, each passing its arguments
 * unchanged to Exception; the Serializable attribute and the SerializationInfo constructor let
 * instances be serialized and rebuilt.
 */
using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.Core
{
    /// <summary>
    /// The base of every exception that TellaLin raises on purpose
    /// </summary>
    [Serializable]
    public class TellaLinException : Exception
    {
        public TellaLinException()
        {
        }

        public TellaLinException(string message) :
            base(message)
        { }

        public TellaLinException(string message, Exception innerException) :
            base(message, innerException)
        { }

        public TellaLinException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
