/*
 * Supplies date helpers: the current date and time from the local clock, parsing text into a
 * DateTime, and a Saturday-or-Sunday weekend test whose negation gives the weekday test.
 */
using System;

namespace RuleFunctions
{
    public class DateFunctions
    {
        public DateTime Today()
        {
            return DateTime.Today;
        }

        public DateTime Now()
        {
            return DateTime.Now;
        }

        public DateTime ToDate(String txt)
        {
            DateTime dt;
            try
            {
                // Parsing follows the current culture's formats, and unparsable text ends in a
                // FormatException for the caller.
                dt = DateTime.Parse(txt);
            }
            catch (FormatException e)
            {
                throw e;
            }
            return dt;
        }

        public Boolean IsWeekend(DateTime dt)
        {
            if (dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public Boolean IsWeekDay(DateTime d)
        {
            // Every day other than Saturday or Sunday counts as a weekday.
            return !IsWeekend(d);
        }
    }
}
