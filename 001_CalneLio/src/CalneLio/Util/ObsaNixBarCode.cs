/*
 * Exposes a lazily created shared instance through getInstance and has no other members.
 */
namespace CalneLio.Util
{
    public class ObsaNixBarCode
    {
        private static ObsaNixBarCode instance;

        private ObsaNixBarCode()
        { }

        public static ObsaNixBarCode getInstance()
        {
            if (instance == null)
            {
                instance = new ObsaNixBarCode();
            }
            return instance;
        }
    }
}
