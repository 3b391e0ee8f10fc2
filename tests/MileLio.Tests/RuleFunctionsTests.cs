/*
 * Checks the rule date helpers: Today matches DateTime.Today, ToDate parses a year-month-day
 * string and throws FormatException on other text, and IsWeekend and IsWeekDay split the parsed
 * days.
 */
using System;
using RuleFunctions;
using Xunit;

namespace MileLio.Tests
{
    public class RuleFunctionsTests
    {
        [Fact]
        public void DateFunctionsGiveDatesAndTellWeekendsFromWeekdays()
        {
            var f = new DateFunctions();
            Assert.Equal(DateTime.Today, f.Today());
            Assert.Equal(new DateTime(2026, 12, 19), f.ToDate("2026-12-19"));
            Assert.True(f.IsWeekend(f.ToDate("2026-12-19")));   // sábado
            Assert.False(f.IsWeekDay(f.ToDate("2026-12-20")));  // domingo
            Assert.True(f.IsWeekDay(f.ToDate("2026-12-21")));   // lunes
            Assert.Throws<FormatException>(() => f.ToDate("no es fecha"));
        }
    }
}
