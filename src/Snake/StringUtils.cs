/*
 * Turns durations into short text. One TimeUnit overload routes a DateTime through the shared
 * CustomStringFormatProvider's "TimeUnit" handler. The other builds text from separate day, hour
 * and minute counts, and TimeUtils supplies the tick thresholds that handler tests.
 */
using System;
using UnityEngine;

namespace Snake {
    public static class StringUtils {

        public static CustomStringFormatProvider formatProvider = new CustomStringFormatProvider();

        public static string TimeUnit(DateTime dateTime) {
            return string.Format(formatProvider, "{0:TimeUnit}", dateTime);
        }

        /// <summary>
        /// A day count above 0 wins and prints unpadded, so 3 gives "3 days". Otherwise hours and
        /// minutes are zero-padded, so 5 and 7 give "05h 07m".
        /// </summary>
        public static string TimeUnit(long days, long hours, long minutes) {
            var text = string.Empty;
            if(days > 0) {
                text = string.Format("{0} days", days);
            }
            else {
                text = string.Format("{0:00}h {1:00}m", hours, minutes);
            }
            return text;
        }
    }

    public static class TimeUtils {
        private const long OneDay = TimeSpan.TicksPerDay;
        private const long OneHour = TimeSpan.TicksPerHour;
        private const long OneMinute = TimeSpan.TicksPerMinute;

        /// <summary>
        /// Each check compares the value's Ticks against the constant above, both in ticks; equality
        /// is not under.
        /// </summary>
        public static bool UnderDay(DateTime dateTime) {
            return OneDay > dateTime.Ticks;
        }

        public static bool UnderHour(DateTime dateTime) {
            return OneHour > dateTime.Ticks;
        }

        public static bool UnderMinute(DateTime dateTime) {
            return OneMinute > dateTime.Ticks;
        }
    }
}
