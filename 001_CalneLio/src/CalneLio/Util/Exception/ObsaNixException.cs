/*
 * Abstract base so callers can catch every library exception in one place.
 */
using System;

namespace CalneLio.Util.Exception
{
    public abstract class ObsaNixException : System.Exception
    {
        public ObsaNixException() : base()
        { }

        public ObsaNixException(string message) : base(message)
        { }
    }
}
