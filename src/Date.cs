using System;
using System.Globalization;
using System.Text.RegularExpressions;
namespace Evritra.Udc.Common
{
    /// <summary>
    /// Represents the date part of <see cref="DateTime"/>.
    /// </summary>
    public class Date
    {
        /// <summary>
        /// Wraps the whole DateTime; the Date(DateTime) constructor keeps any time part, but Year,
        /// Month, Day and the allowed formats never expose it.
        /// </summary>
        private readonly DateTime datetime;
        /// <summary>
        /// Instantiate a Date object by year, month, and day.
        /// </summary>
        /// <param name="year">year of the date.</param>
        /// <param name="month">month of the date.</param>
        /// <param name="day">day of the date.</param>
        public Date(int year, int month, int day)
        {
            // Throws ArgumentOutOfRangeException when the year, month and day do not form a real
            // calendar date, such as 2023-2-30.
            datetime = new DateTime(year, month, day);
        }

        /// <summary>
        /// Instantiate a Date object from a <see cref="DateTime"/>.
        /// </summary>
        /// <param name="dt">a <see cref="DateTime"/>.</param>
        public Date(DateTime dt)
        {
            datetime = dt;
        }
        /// <summary>
        /// Gets the year. 
        /// </summary>
        public int Year
        {
            get { return datetime.Year; }
        }

        /// <summary>
        /// Gets the month.
        /// </summary>
        public int Month
        {
            get { return datetime.Month; }
        }

        /// <summary>
        /// Gets the day.
        /// </summary>
        public int Day
        {
            get { return datetime.Day; }
        }

        /// <summary>
        /// Get the string representation of the date.
        /// </summary>
        /// <param name="format">
        /// For example, "yyyyMMdd", "yyyy-M-d", or "M/d/yyyy", etc.
        /// Only the characters "y", "M", "d", "/" and "-" are allowed.
        /// </param>
        /// <returns>The string representation of the date.</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="format"/> is null.</exception>
        /// <exception cref="FormatException">If <paramref name="format"/> contains any invalid char.</exception>
        public string ToString(string format)
        {
            // Checked first because Regex.IsMatch would also throw on null, but with a different
            // parameter name.
            if (format == null)
            {
                throw new ArgumentNullException();
            }

            // check the validity of "format", in case that the custom string "aayyyy" may be used to instantiate a Date object, by accident.
            string pattern = @"^[yMd/\-]+$";
            // The pattern allows only y, M, d, slash and hyphen, and needs at least one character,
            // so an empty format falls through to FormatException.
            if (Regex.IsMatch(format, pattern))
            {
                // Invariant culture keeps "/" a literal slash; under the current culture it would
                // become the local date separator.
                return datetime.ToString(format, CultureInfo.InvariantCulture);
            }

            throw new FormatException();
        }


        /// <summary>
        /// Returns a string representation of the current date.
        /// </summary>
        /// <remarks>
        /// The string representation will contain the year, month and day.
        /// </remarks>
        /// <returns>The string representation of the current <see cref="Date"/> object.</returns>
        public override string ToString()
        {
            // Zero-padded ISO-like form, e.g. 2024-03-07.
            return ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Return the today.
        /// </summary>
        /// <returns>today.</returns>
        public static Date Today()
        {
            // DateTime.Today is local midnight, so the result follows the machine's time zone.
            return new Date(DateTime.Today);

        }
        /// <summary>
        /// Parse a date from a string.
        /// </summary>
        /// <param name="s">The string containing the information for date parsing.</param>
        /// <returns>The instance of the Date object parsed.</returns>
        /// <exception cref="FormatException">If <paramref name="s"/> cannot be parsed.</exception>
        public static Date Parse(string s)
        {
            // Culture-sensitive parse of the current thread culture; any time part in the string
            // is kept. A null string throws ArgumentNullException instead.
            return new Date(DateTime.Parse(s));

        }
    }
}
