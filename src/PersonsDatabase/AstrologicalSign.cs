using System;

namespace PersonsDatabase
{
    public static class AstrologicalSign
    {
        // The first day of each sign as month*100+day, in calendar order; the days before 120
        // belong to Capricorn, which starts on 1222.
        private static readonly int[] _firstDays = { 120, 219, 321, 420, 521, 621, 723, 823, 923, 1023, 1122, 1222 };
        private static readonly string[] _signs = { "Aquarius", "Pisces", "Aries", "Taurus", "Gemini", "Cancer", "Leo", "Virgo", "Libra", "Scorpio", "Sagittarius", "Capricorn" };

        /// <summary>
        /// Returns the English name of the sun sign of the day, or an empty string for
        /// DateTime.MinValue, the mark for no date.
        /// </summary>
        public static string getSignByDate(DateTime date)
        {
            if (date == DateTime.MinValue)
                return string.Empty;
            int monthDay = date.Month * 100 + date.Day;
            string sign = "Capricorn";
            for (int i = 0; i < _firstDays.Length; i++)
            {
                if (monthDay >= _firstDays[i])
                    sign = _signs[i];
            }
            return sign;
        }
    }
}
