using System;
using System.Globalization;

namespace WebService1.DA
{
    /// <summary>
    /// Dates in the Persian solar calendar (Shamsi) as "yyyy/MM/dd", times as "HH:mm:ss", and the
    /// number formats of the printed papers.
    /// </summary>
    public class CommonDA
    {
        private readonly PersianCalendar _Calendar = new PersianCalendar();

        public string MiladiToShamsi(DateTime MiladiDate)
        {
            return string.Format("{0:0000}/{1:00}/{2:00}", _Calendar.GetYear(MiladiDate), _Calendar.GetMonth(MiladiDate), _Calendar.GetDayOfMonth(MiladiDate));
        }

        public DateTime ShamsiToMiladi(string ShamsiDate)
        {
            string[] parts = ShamsiDate.Split('/');
            return _Calendar.ToDateTime(Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]), Convert.ToInt32(parts[2]), 0, 0, 0, 0);
        }

        public string CurrentTimeLong()
        {
            return DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>A number in text with at most two decimals, as it is printed.</summary>
        public string FixedMyNumber(string MyNumber)
        {
            return Math.Round(Convert.ToDecimal(MyNumber), 2).ToString("0.##", CultureInfo.InvariantCulture);
        }

        /// <summary>A whole amount in figures with thousands separators, as the total is printed.</summary>
        public string Gerdkardan(int Amount)
        {
            return Amount.ToString("#,##0", CultureInfo.InvariantCulture);
        }
    }
}
