/*
 * Holds one row of values as plain properties. Each property is backed by its own private field,
 * with no checks, conversion or computed values, so whatever a caller sets is read back unchanged.
 */
using System;
using WebService1.DTO;

namespace WebService1.DTO
{
    /// <summary>
    /// Value-type fields start at their defaults: an unset SanadDate reads as DateTime.MinValue,
    /// unset ints and decimals read as zero, and unset strings read as null.
    /// </summary>
    public class MororeHesabhaRizDTO
    {
        #region variables and properties
        private int _SanadId;

        public int SanadId
        {
            get { return _SanadId; }
            set { _SanadId = value; }
        }
        private DateTime _SanadDate;

        public DateTime SanadDate
        {
            get { return _SanadDate; }
            set { _SanadDate = value; }
        }
        private int _SanadNumber1;

        public int SanadNumber1
        {
            get { return _SanadNumber1; }
            set { _SanadNumber1 = value; }
        }
        private int _SanadNumber2;

        public int SanadNumber2
        {
            get { return _SanadNumber2; }
            set { _SanadNumber2 = value; }
        }
        /// <summary>
        /// SanadNumber is a separate string that is not built from SanadNumber1 and SanadNumber2,
        /// so setting either number leaves it untouched.
        /// </summary>
        private string _SanadNumber;

        public string SanadNumber
        {
            get { return _SanadNumber; }
            set { _SanadNumber = value; }
        }
        private string _CommentLine;

        public string CommentLine
        {
            get { return _CommentLine; }
            set { _CommentLine = value; }
        }
        private decimal _Bed;

        public decimal Bed
        {
            get { return _Bed; }
            set { _Bed = value; }
        }
        private decimal _Bes;

        public decimal Bes
        {
            get { return _Bes; }
            set { _Bes = value; }
        }
        /// <summary>
        /// Mandeh is stored exactly as set and is not derived from Bed and Bes here, so whoever
        /// fills the object must keep the three consistent.
        /// </summary>
        private decimal _Mandeh;

        public decimal Mandeh
        {
            get { return _Mandeh; }
            set { _Mandeh = value; }
        }
        private string _Tashkhis;

        public string Tashkhis
        {
            get { return _Tashkhis; }
            set { _Tashkhis = value; }
        }
        /// <summary>
        /// The three code properties are strings, so leading zeros and non-digit characters are
        /// kept as given.
        /// </summary>
        private string _Col_Code;

        public string Col_Code
        {
            get { return _Col_Code; }
            set { _Col_Code = value; }
        }
        private string _Moien_Code;

        public string Moien_Code
        {
            get { return _Moien_Code; }
            set { _Moien_Code = value; }
        }
        private string _Tafzili_Code;

        public string Tafzili_Code
        {
            get { return _Tafzili_Code; }
            set { _Tafzili_Code = value; }
        }
        #endregion

    }
}
