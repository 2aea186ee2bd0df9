/*
 * An ApplicationException subtype that carries a message and can optionally wrap the exception
 * that caused it.
 */
using System;

namespace PeldeTra
{
    public class ReversalException : System.ApplicationException
    {
        public ReversalException(string message) : base(message) { }
        public ReversalException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
