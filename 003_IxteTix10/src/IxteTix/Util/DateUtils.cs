/*
 * Wraps DateTime construction from year, month and day, at midnight.
 */
using System;

namespace IxteTix.Util
{
    public class DateUtils
    {

        public static DateTime Create(int year, int month, int day)
        {
            return new DateTime(year, month, day);
        }
    }
}
