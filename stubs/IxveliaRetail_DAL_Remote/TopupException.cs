// Stand-in for the remote Data-Service server (see README): the error it raises when it refuses a request.
using System;

namespace IxveliaRetail_DAL_Remote
{
    public class TopupException : Exception
    {
        public int ErrorCode { get; private set; }
        public string CodeType { get; private set; }

        public TopupException(int errorCode, string codeType, string message) : base(message)
        {
            ErrorCode = errorCode;
            CodeType = codeType;
        }
    }
}
