/*
 * Contract shared by every reference generator, with two Create overloads.
 */
using System;

namespace IxteTix.Reference
{
    public interface IObsaNixReference
    {

        String Create(int account, int uniqueId);

        String Create(int account, int uniqueId, float amount, DateTime expiration_date);
    }
}
