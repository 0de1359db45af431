/*
 * Thrown by the reference generators when an account, id, amount or date fails validation.
 */
using System;

namespace IxteTix.Util.Exception
{
    public class ObsaNixInvalidParamException : ObsaNixException
    {

        public ObsaNixInvalidParamException()
        {

        }
        public ObsaNixInvalidParamException(string message)
            : base(message)
        {

        }
    }
}
