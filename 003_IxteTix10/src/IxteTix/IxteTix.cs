/*
 * Maps a reference kind to the shared generator instance that builds it, so callers pick a kind
 * and then call Create on the returned interface.
 */
using System;
using IxteTix.Reference;

namespace IxteTix
{
    public class IxteTix
    {

        public enum References
        {
            OXXO,
            CLABE
        }

        public static IObsaNixReference getReference(References type)
        {


            switch (type)
            {
                case References.OXXO:
                    {
                        return OxxoReference.getInstance();
                    }
                case References.CLABE:
                    {
                        return ClabeReference.getInstance();
                    }
            }
            // Reached only for a value outside the two named members, such as an integer cast to
            // the enum.
            throw new NotSupportedException("Not supported yet.");
        }
    }
}
