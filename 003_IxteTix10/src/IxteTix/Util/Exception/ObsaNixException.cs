/*
 * Abstract base for this library's exceptions, so callers can catch them all with one handler.
 */
using System;

namespace IxteTix.Util.Exception
{
    public abstract class ObsaNixException : System.Exception
    {
        public ObsaNixException()
        {

        }
        public ObsaNixException(string message)
            : base(message)
        {

        }
    }
}
