/*
 * Holds the values of one Anbargardani record as plain get/set properties: a number, a date, a
 * time text, a user id, Shenaseh and FewRadif. The properties have no validation or defaults
 * beyond the type defaults, and each one only reads or writes its backing field.
 */
using System;

namespace WebService1.DATA
{
    public class AnbargardaniFromAndroidDATA
    {
        private int _AnbargardaniNumber;

        public int AnbargardaniNumber
        {
            get { return _AnbargardaniNumber; }
            set { _AnbargardaniNumber = value; }
        }
        private DateTime _AnbargadaniDate;

        public DateTime AnbargadaniDate
        {
            get { return _AnbargadaniDate; }
            set { _AnbargadaniDate = value; }
        }
        /// <summary>
        /// The time is kept as a string, separate from the DateTime date, and is never parsed here.
        /// </summary>
        private string _AnbargardaniTime;

        public string AnbargardaniTime
        {
            get { return _AnbargardaniTime; }
            set { _AnbargardaniTime = value; }
        }
        private int _UserId;

        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        private int _Shenaseh;

        public int Shenaseh
        {
            get { return _Shenaseh; }
            set { _Shenaseh = value; }
        }
        private int _FewRadif;

        public int FewRadif
        {
            get { return _FewRadif; }
            set { _FewRadif = value; }
        }
    }
}
