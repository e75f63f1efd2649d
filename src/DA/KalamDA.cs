/*
 * Picks one quotation at random from the Kalam table and returns the quote text, a spaced dash,
 * then its attribution. Any failure after the query starts, including a drawn number that matches
 * no row, is caught and replaced by a fixed built-in quotation. Callers therefore get text unless
 * opening the connection or running the query throws.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using WebService1.DATA;


namespace WebService1.DA
{
    public class KalamDA
    {
        private SqlCommand m_sqlcommand;
        private SqlConnection m_sqlconn;
        public KalamDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            m_sqlcommand.CommandTimeout = 1800;
        }

        public string GetKalam()
        {
            string res = "" ;
            Random rnd = new Random();
            // The upper bound of Next is exclusive, so NUM is drawn from 1 to 2015 inclusive.
            int ranNum = rnd.Next(1, 2016);
            KalamDATA KalamData = new KalamDATA();
            m_sqlcommand.CommandType = System.Data.CommandType.Text;
            m_sqlcommand.CommandText = "select * from Kalam where NUM=@NUM";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@NUM", ranNum);
            m_sqlconn.Open();
            SqlDataReader m_SqlDataReader;
            try { m_SqlDataReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // Read's result is not checked: when no row has that NUM, IsDBNull below throws
                // because there is no current row, which lands in the catch and leads to the
                // fallback quote. When both columns are NULL the result is just " - ".
                m_SqlDataReader.Read();
                {
                    int ord1 = m_SqlDataReader.GetOrdinal("Kalam");
                    int ord2 = m_SqlDataReader.GetOrdinal("SahebKalam");

                    KalamData.NUM = ranNum;
                    if (!m_SqlDataReader.IsDBNull(ord1))
                        KalamData.Kalam = m_SqlDataReader.GetString(ord1);
                    if (!m_SqlDataReader.IsDBNull(ord2))
                        KalamData.SahabKalam = m_SqlDataReader.GetString(ord2);
                    res = KalamData.Kalam + " - " + KalamData.SahabKalam;
                        m_SqlDataReader.Close();
                }
            }
            catch (Exception ex)
            {
                m_SqlDataReader.Close();
                // Setting KalamData to null is the signal the finally block checks before it
                // substitutes the fallback quotation.
                KalamData = null ;
                res = "";
            }
            finally
            {
                m_sqlconn.Close();
                if (KalamData == null)
                {
                    KalamData = new KalamDATA();
                    KalamData.NUM = 1;
                    KalamData.Kalam = "لحظه پيروزي براي من از آن جهت شيرين است كه پيران ، زنان و كودكان كشورم را در آرامش و شادان ببينم .";
                    KalamData.SahabKalam = "نادر شاه افشار";
                    res = KalamData.Kalam + " - " + KalamData.SahabKalam;
                }
            }
            return res;
        }
    }
}
