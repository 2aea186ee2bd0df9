using System;

namespace IxveliaRetail_Common
{
    /// <summary>
    /// A failure the program cannot go on after; it carries the inner exception's message.
    /// </summary>
    public class FatalException : Exception
    {
        public FatalException(Exception innerException) : base(innerException.Message, innerException) { }
    }
}
