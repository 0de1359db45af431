/*
 * Maps each References value to the shared instance that builds that kind of payment reference;
 * any other value throws NotSupportedException.
 */
using System;
using CalneLio.Reference;

namespace CalneLio
{
    public class CalneLio
    {
        public enum References
        {
            OXXO, CLABE
        }

        public static IObsaNixReference getReference(References type)
        {

            switch (type)
            {
                case References.OXXO: return OxxoReference.getInstance();
                case References.CLABE: return ClabeReference.getInstance();
                default: throw new NotSupportedException("Not supported yet.");
            }
        }
    }
}
