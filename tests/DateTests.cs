/*
 * Tests the behavior of Date: building it from year, month and day or from a DateTime, formatting
 * with a given pattern or the default yyyy-MM-dd form, parsing under the thread's current culture,
 * and Today. Tests that depend on culture swap the thread's culture through UnderCulture, which
 * puts the previous one back afterwards so later tests on the same thread see the culture they
 * started with.
 */
using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace Evritra.Udc.Common.Tests
{
    public class DateTests
    {
        /// <summary>
        /// Runs <paramref name="action"/> with the thread's current culture set to <paramref name="name"/>.
        /// </summary>
        private static void UnderCulture(string name, Action action)
        {
            // The culture is saved before the swap and restored in finally, so it comes back even
            // when the assertion inside action throws.
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try
            {
                action();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void MakeReadsYearMonthDay()
        {
            Date date = new Date(2024, 3, 7);

            Assert.Equal(2024, date.Year);
            Assert.Equal(3, date.Month);
            Assert.Equal(7, date.Day);
        }

        [Fact]
        public void MakeRejectsNonDate()
        {
            // 2023 is not a leap year, so February has 28 days and day 30 must be rejected.
            Assert.Throws<ArgumentOutOfRangeException>(() => new Date(2023, 2, 30));
        }

        [Fact]
        public void MakeFromDateTimeShowsOnlyItsDate()
        {
            // The time 23:59:58 must not carry into the next day, so Day stays 7.
            Date date = new Date(new DateTime(2024, 3, 7, 23, 59, 58));

            Assert.Equal(7, date.Day);
            Assert.Equal("2024-03-07", date.ToString());
        }

        [Fact]
        public void FormatFollowsGivenPattern()
        {
            Assert.Equal("20240307", new Date(2024, 3, 7).ToString("yyyyMMdd"));
        }

        [Fact]
        public void FormatKeepsSlashUnderAnotherCulture()
        {
            // de-DE separates dates with '.', so this checks that '/' in the pattern is written as
            // a literal slash.
            UnderCulture("de-DE", () => Assert.Equal("3/7/2024", new Date(2024, 3, 7).ToString("M/d/yyyy")));
        }

        [Fact]
        public void FormatRejectsNull()
        {
            Assert.Throws<ArgumentNullException>(() => new Date(2024, 3, 7).ToString(null));
        }

        [Theory]
        [InlineData("")]
        [InlineData("yyyy.MM.dd")]
        public void FormatRejectsEmptyOrForeignCharacter(string format)
        {
            // An empty pattern and one containing '.' must both throw rather than return text.
            Assert.Throws<FormatException>(() => new Date(2024, 3, 7).ToString(format));
        }

        [Fact]
        public void DefaultFormatPadsWithZeros()
        {
            // Year 987 is padded to four digits, giving 0987.
            Assert.Equal("0987-01-02", new Date(987, 1, 2).ToString());
        }

        [Fact]
        public void ParseFollowsCurrentCulture()
        {
            // en-GB reads day before month, where en-US would give 3 July.
            UnderCulture("en-GB", () => Assert.Equal("2024-03-07", Date.Parse("07/03/2024").ToString()));
        }

        [Fact]
        public void ParseRejectsNonDate()
        {
            Assert.Throws<FormatException>(() => Date.Parse("no date"));
        }

        [Fact]
        public void TodayIsDateTimeToday()
        {
            DateTime today = DateTime.Today;

            Assert.Equal(today.ToString("yyyy-MM-dd"), Date.Today().ToString());
        }
    }
}
