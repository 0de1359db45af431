/*
 * Builds a payment reference from account, unique id, amount and expiration date. Each input is
 * range-checked before the digit string is formatted, and a check digit is then appended. The
 * check digit is the plain weighted sum mod 10. The two-argument overload is not supported, and
 * the instance is created on first use.
 */
using CalneLio.Util.Exception;

namespace CalneLio.Reference
{
    public class OxxoReference : AbstractReference
    {
        private static OxxoReference instance;

        /// <summary>
        /// Layout: fixed digits, a two-digit account, a five-digit id, a yyyyMMdd date, then the
        /// amount in cents padded to seven digits.
        /// </summary>
        private static string PREFIX = "42010{0}{1:00}{2:00000}{3}{4:0000000}";
        private static int MAX_ACCOUNT = 99;
        private static int MAX_ID = 99999;
        private static float MAX_AMOUNT = 15000;

        private static int[] WEIGHT = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };

        private OxxoReference()
        { }

        public static OxxoReference getInstance()
        {
            if (instance == null)
            {
                instance = new OxxoReference();
            }

            return instance;
        }

        public override string Create(int account, int uniqueId, float amount, System.DateTime expiration_date)
        {
            if (account < 0 || account > MAX_ACCOUNT)
            {
                throw new ObsaNixInvalidParamException("Account Id should be between 0 and " + MAX_ACCOUNT);
            }

            if (uniqueId < 0 || uniqueId > MAX_ID)
            {
                throw new ObsaNixInvalidParamException("Unique Id should be between 0 and " + MAX_ID);
            }

            if (amount < 10 || amount > MAX_AMOUNT)
            {
                throw new ObsaNixInvalidParamException("Amount should be between 10 and " + MAX_AMOUNT);
            }

            // The expiration must be at least two days after the current local time, counting the
            // time of day.
            System.DateTime minDate = System.DateTime.Now.AddDays(2);

            if (minDate > expiration_date)
            {
                throw new ObsaNixInvalidParamException("Expiration date is not a valid date");
            }

            string day = expiration_date.ToString("yyyyMMdd");

            // Rounding rather than truncating keeps an amount like 19.99f, which is 1998.9999...
            // after scaling, from losing a cent. The maximum of 15000 becomes 1500000, which fits
            // the seven-digit slot.
            int centsAmount = (int)System.Math.Round((double)amount * 100);

            string prefix = string.Format(PREFIX, "", account, uniqueId, day, centsAmount);
            // Unlike ClabeReference, no product is reduced and no complement is taken.
            return prefix + calculateDigit(prefix, WEIGHT, false);
        }

        public override string Create(int account, int uniqueId)
        {
            throw new System.NotSupportedException("Not supported yet.");
        }
    }
}
