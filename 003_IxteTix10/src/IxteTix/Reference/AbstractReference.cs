/*
 * Base for reference generators: both Create overloads throw NotSupportedException unless a
 * subclass overrides them, and subclasses build a digit string and append the check digit from
 * calculateDigit.
 */
using System;

namespace IxteTix.Reference
{
    public abstract class AbstractReference : IObsaNixReference
    {



        public virtual string Create(int account, int uniqueId, float amount, DateTime expiration_date)
        {
            throw new NotSupportedException("Not supported yet.");
        }

        public virtual string Create(int account, int uniqueId)
        {
            throw new NotSupportedException("Not supported yet.");
        }

        /// <summary>
        /// Weights repeat through i % length; non-digit characters are skipped but still advance
        /// the weight position.
        /// </summary>
        protected int calculateDigit(string reference, int[] weights, Boolean mod)
        {

            int length = weights.Length;
            int total = 0;

            for (int i = 0; i < reference.Length; i++)
            {
                int digit = reference[i] - '0';
                if (digit >= 0 && digit < 10)
                {
                    int val = digit * weights[i % length];

                    if (mod)
                    {
                        val = val % 10;
                    }
                    total += val;
                }
            }

            total = total % 10;

            if (mod)
            {
                // Example with weights {3,7,1} on "12": 3 plus 14 reduced to 4 gives 7, so the
                // digit is 10 minus 7, which is 3.
                int digit = 10 - total;
                total = (digit < 10) ? digit : 0;
            }

            return total;
        }


    }
}
