/*
 * Base for the reference builders: each subclass formats a digit string and appends the check
 * digit that calculateDigit derives from it with a repeating list of weights.
 */
using CalneLio.Util;

namespace CalneLio.Reference
{
    public abstract class AbstractReference : IObsaNixReference
    {
        public abstract string Create(int account, int uniqueId);

        public abstract string Create(int account, int uniqueId, float amount, System.DateTime expiration_date);

        protected int calculateDigit(string reference, int[] weights, bool mod)
        {
            int length = weights.Length;

            int sum = 0;
            for (int i = 0; i < reference.Length; i++)
            {
                // A non-digit character adds nothing but still uses up a weight position, because
                // the index i picks the weight.
                int c = reference[i] - '0';
                if (c >= 0 && c < 10)
                {
                    int value = c * weights[i % length];
                    if (mod)
                    {
                        value %= 10;
                    }
                    sum += value;
                }
            }

            sum %= 10;

            // With mod, the result is the complement to the next multiple of 10, with 10 turned
            // into 0; e.g. "123" with weights 3,7,1 gives products 3,4,3, sum 10, so digit 0.
            if (mod)
            {
                int sub = 10 - sum;
                sum = sub < 10 ? sub : 0;
            }
            return sum;
        }
    }
}
