using System;

namespace CalneLio.Util
{
    public class DateUtils
    {
        public static DateTime Create(int year, int month, int day)
        {
            DateTime date = new DateTime(year, month, day);
            return date;
        }
    }
}
