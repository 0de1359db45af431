/*
 * Thrown by the reference builders when an account, id, amount or date is out of range.
 */
using System;

namespace CalneLio.Util.Exception
{
    public class ObsaNixInvalidParamException : ObsaNixException
    {
        public ObsaNixInvalidParamException() : base()
        { }

        public ObsaNixInvalidParamException(string message) : base(message)
        { }
    }
}
