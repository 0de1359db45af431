/*
 * Builds an 18-digit CLABE-style reference from a fixed bank code, a three-digit account, a fixed
 * account code and a seven-digit id, followed by a weighted check digit. The shared instance is
 * created on first request.
 */
using System;
using IxteTix.Util.Exception;

namespace IxteTix.Reference
{
    public class ClabeReference : AbstractReference
    {
        private static ClabeReference instance;
        private static string BANK = "646";
        private static string SRPAGOACCOUNT = "1255";
        private static int MAX_ACCOUNT = 999;
        private static int MAX_ID = 9999999;
        /// <summary>
        /// Weights cycle 3, 7, 1 across the 17 digits.
        /// </summary>
        private static int[] WEIGHT = { 3, 7, 1 };

        private ClabeReference()
        {

        }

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

            // Example: account 5 and id 42 give "646" "005" "1255" "0000042".
            string reference = string.Format("{0}{1}{2}{3}", BANK, account.ToString().PadLeft(3, '0'), SRPAGOACCOUNT, uniqueId.ToString().PadLeft(7, '0'));

            // With mod set, each product keeps its last digit, and the check digit is 10 minus the
            // sum mod 10, or 0 when the sum ends in 0.
            return reference + calculateDigit(reference, WEIGHT, true);
        }

        /// <summary>
        /// Only the account-and-id form is supported for this kind.
        /// </summary>
        public override string Create(int account, int uniqueId, float amount, DateTime expiration_date)
        {
            throw new NotSupportedException("Not supported yet.");
        }




    }
}
