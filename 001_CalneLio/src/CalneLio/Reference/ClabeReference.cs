/*
 * Builds a reference from a fixed digit prefix, a two-digit account (0-99) and a five-digit id
 * (0-99999), then appends a check digit. Each product is reduced mod 10 and the digit is the
 * complement to 10. The four-argument overload is not supported.
 */
using CalneLio.Util.Exception;

namespace CalneLio.Reference
{
    public class ClabeReference : AbstractReference
    {
        private static ClabeReference instance;
        /// <summary>
        /// Slot {0} is filled with an empty string, so the fixed digits run straight into the
        /// zero-padded account and id; e.g. account 5, id 42 ends in 0500042.
        /// </summary>
        private static string PREFIX = "6461801255{0}{1:00}{2:00000}";
        private static int MAX_ACCOUNT = 99;
        private static int MAX_ID = 99999;

        private static int[] WEIGHT = { 3, 7, 1 };

        private ClabeReference()
        { }

        /// <summary>
        /// Created on the first call and reused by every later call.
        /// </summary>
        public static ClabeReference getInstance()
        {
            if (instance == null)
            {
                instance = new ClabeReference();
            }

            return instance;
        }

        public override string Create(int account, int uniqueId)
        {
            if (account < 0 || account > MAX_ACCOUNT)
            {
                throw new ObsaNixInvalidParamException("Account Id should be between 0 and " + MAX_ACCOUNT);
            }

            if (uniqueId < 0 || uniqueId > MAX_ID)
            {
                throw new ObsaNixInvalidParamException("Unique Id should be between 0 and " + MAX_ID);
            }

            string prefix = string.Format(PREFIX, "", account, uniqueId);
            return prefix + calculateDigit(prefix, WEIGHT, true);
        }

        public override string Create(int account, int uniqueId, float amount, System.DateTime expiration_date)
        {
            throw new System.NotSupportedException("Not supported yet.");
        }
    }
}
