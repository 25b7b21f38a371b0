/*
 * Lets string.Format run named formatting routines. GetFormat hands back this object for any
 * requested type, so Format is called for each item. Format splits the item's format on semicolons
 * and looks up the first piece in a handler table. If no handler matches, it falls back to the
 * value's own IFormattable output in the current culture.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Snake {
    public class CustomStringFormatProvider : System.IFormatProvider, System.ICustomFormatter {

        private const char SPLIT_CHARACTER = ';';
        private Dictionary<string, Func<string[], object, IFormatProvider, string>> funcDict = new Dictionary<string, Func<string[], object, IFormatProvider, string>>();

        public CustomStringFormatProvider() {
            this.funcDict["TimeUnit"] = TimeUnit;
        }

        public object GetFormat(Type formatType) {
            return this;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider) {
            if (string.IsNullOrEmpty(format))
                return arg.ToString();

            // For a format like "TimeUnit;x", the lookup key is "TimeUnit" and the handler
            // receives both pieces in formatList.
            var formatList = format.Split(SPLIT_CHARACTER);
            Func<string[], object, IFormatProvider, string> func;
            if (funcDict.TryGetValue(formatList[0], out func))
                return func(formatList, arg, formatProvider);
            else
                return ((IFormattable)arg).ToString(format, System.Globalization.CultureInfo.CurrentCulture);
        }

        public string TimeUnit(string[] formatList, object arg, IFormatProvider formatProvider) {
            // The DateTime is read as a duration counted from tick zero. For example, 90 seconds
            // of ticks is not under a minute but is under an hour, so it gives "01m:30s".
            var dateTime = (DateTime)arg;
            if (TimeUtils.UnderMinute(dateTime))
                return string.Format("{0:00}s:{1:00}", dateTime.Second, dateTime.Millisecond);
            else if(TimeUtils.UnderHour(dateTime))
                return string.Format("{0:00}m:{1:00}s", dateTime.Minute, dateTime.Second);
            else if (TimeUtils.UnderDay(dateTime))
                return string.Format("{0:00}h:{1:00}m", dateTime.Hour, dateTime.Minute);
            else 
                return string.Format("{0:00} days", dateTime.Ticks / TimeSpan.TicksPerDay);
        }
    }
}
