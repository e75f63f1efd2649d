/*
 * Holds the print layout settings for one column of a user's report. The report is identified by
 * UserId, ReportKey and ReportNameOfUser. The layout values are the bound field and column, the
 * title, Namayesh, the position, the Ghalam name, size, colour code and style, and JahateNamayesh
 * and Pahna. The type only stores these values and performs no checks, so anything left unset is
 * 0, false or null.
 */
namespace WebService1.DATA
{
    public class AdvancedPrintSetupDATA
    {

        /// <summary>
        /// Each field backs exactly one public property, and no property adds any logic.
        /// </summary>
        int _UserId;

        string _ReportKey;

        string _ReportNameOfUser;
       
        string _FieldName;

        string _ColName;

        string _OnvaneTitr;

        bool _Namayesh;

        int _Col;

        string _GhalamName;

        int _GhalamSize;

        int _GhalamForeColorCode;

        string _GhalamStyle;

        int _JahateNamayesh;

        int _Pahna;


        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        public string ReportKey
        {
            get { return _ReportKey; }
            set { _ReportKey = value; }
        }

        public string ReportNameOfUser
        {
            get { return _ReportNameOfUser; }
            set { _ReportNameOfUser = value; }
        }

        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        public string ColName
        {
            get { return _ColName; }
            set { _ColName = value; }
        }

        public string OnvaneTitr
        {
            get { return _OnvaneTitr; }
            set { _OnvaneTitr = value; }
        }
     
        public bool Namayesh
        {
            get { return _Namayesh; }
            set { _Namayesh = value; }
        }
       
        public int Col
        {
            get { return _Col; }
            set { _Col = value; }
        }

        public string GhalamName
        {
            get { return _GhalamName; }
            set { _GhalamName = value; }
        }
 
        public int GhalamSize
        {
            get { return _GhalamSize; }
            set { _GhalamSize = value; }
        }

        public int GhalamForeColorCode
        {
            get { return _GhalamForeColorCode; }
            set { _GhalamForeColorCode = value; }
        }

        public string GhalamStyle
        {
            get { return _GhalamStyle; }
            set { _GhalamStyle = value; }
        }
  

        public int JahateNamayesh
        {
            get { return _JahateNamayesh; }
            set { _JahateNamayesh = value; }
        }

        public int Pahna
        {
            get { return _Pahna; }
            set { _Pahna = value; }
        }


        public AdvancedPrintSetupDATA()
        {
        }

        /// <summary>
        /// Fills only the column layout values. UserId, ReportKey and ReportNameOfUser stay at
        /// their defaults and must be set afterwards through their properties.
        /// </summary>
        public AdvancedPrintSetupDATA(string _FieldName,
                                      string _ColName,
                                      string _OnvaneTitr,
                                      bool _Namayesh,
                                      int _Col,
                                      string _GhalamName,
                                      int _GhalamSize,
                                      int _GhalamForeColorCode,
                                      string _GhalamStyle,
                                      int _JahateNamayesh,
                                      int _Pahana)
        {
            // The parameters reuse the fields' names and hide them, which is why the assignments
            // go through this.Property. Writing _FieldName = _FieldName would assign the parameter
            // to itself and leave the field unset.
            this.FieldName = _FieldName;
            this.ColName = _ColName;
            this.OnvaneTitr = _OnvaneTitr;
            this.Namayesh = _Namayesh;
            this.Col = _Col;
            this.GhalamName = _GhalamName;
            this.GhalamSize = _GhalamSize;
            this.GhalamForeColorCode = _GhalamForeColorCode;
            this.GhalamStyle = _GhalamStyle;
            this.JahateNamayesh = _JahateNamayesh;
            // The parameter is spelled _Pahana but its value goes into Pahna.
            this.Pahna = _Pahana;

        }

    }
}
