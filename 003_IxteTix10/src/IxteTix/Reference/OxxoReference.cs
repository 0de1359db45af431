/*
 * Builds a numeric payment reference that encodes a prefix, account, unique id, expiration date
 * and amount in cents, then appends a check digit. All inputs are range-checked first, and a bad
 * value raises ObsaNixInvalidParamException.
 */
using System;
using IxteTix.Util.Exception;

namespace IxteTix.Reference
{
    public class OxxoReference : AbstractReference
    {

        private static OxxoReference instance;
        private static string PREFIX = "42";
        private static int MAX_ACCOUNT = 999;
        private static int MAX_ID = 9999999;
        private static float MAX_AMOUNT = 15000;

        /// <summary>
        /// Nine weights, so the tenth digit wraps back to weight 1.
        /// </summary>
        private static int[] WEIGHT = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };

        private OxxoReference()
        {

        }

        public static OxxoReference getInstance()
        {

            if (instance == null)
            {
                instance = new OxxoReference();

            }

            return instance;
        }

        public override string Create(int account, int uniqueId, float amount, DateTime expiration_date)
        {
            if (account < 0 || account > MAX_ACCOUNT)
            {
                throw new ObsaNixInvalidParamException("Account Id should be between 0 and " + MAX_ACCOUNT);
            }
            if (uniqueId < 0 || uniqueId > MAX_ID)
            {
                throw new ObsaNixInvalidParamException("Unique Id should be between 0 and " + MAX_ID);
            }
            // Both bounds are inclusive: 10 and 15000 pass.
            if (amount < 10 || amount > MAX_AMOUNT)
            {
                throw new ObsaNixInvalidParamException("Amount should be between 10 and " + MAX_AMOUNT);
            }

            // The expiration must be at least two days after the current local time, and the time
            // of day counts in the comparison.
            DateTime minDate = DateTime.Now.AddDays(2);

            if (minDate > expiration_date)
            {
                throw new ObsaNixInvalidParamException("Expiration date is not a valid date");
            }
            string date = expiration_date.ToString("yyyyMMdd");

            // Example: 123.45 becomes 12345, padded to "0012345"; the maximum 15000 gives 1500000,
            // which still fits in seven digits.
            int centsAmount = (int)Math.Round((double)amount * 100);
            // Lengths are 2+3+7+8+7, 27 digits in all; the empty second argument adds nothing.
            string reference = string.Format("{0}{1}{2}{3}{4}{5}", PREFIX, "", account.ToString().PadLeft(3, '0'), uniqueId.ToString().PadLeft(7, '0'), date, centsAmount.ToString().PadLeft(7, '0'));

            // Without mod, the check digit is the plain weighted sum mod 10, with no complement.
            return reference + calculateDigit(reference, WEIGHT, false);
        }
    }
}
