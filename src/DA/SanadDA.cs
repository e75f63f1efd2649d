/*
 * Produces a ledger-style list from Sanad headers joined with their SanadDetail lines. Only
 * headers whose StatusId is 1 are included, further filtered by caller-supplied SQL and ordered by
 * date and the two numbers. After reading, FindMororeHesabHaRizList replaces each line's own
 * Mandeh and Tashkhis with a running balance carried from the line before it.
 * FindMororeHesabHaRizSanadIndexList runs the same join and criteria inside a subquery to fetch
 * the SanadIndex rows (InvoiceId, CheckId) belonging to the matching Sanad records. Each call
 * opens and disposes its own connection.
 */
using System;
using System.Data;
using System.Xml.XPath;
using System.Data.SqlClient;
using System.Collections.Generic;

using WebService1.DTO;
using WebService1.DATA;
using System.Configuration;

namespace WebService1.DA
{
    public class SanadDA
    {
        private string _ConSTR = "";
        public SanadDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        

        /// <summary>
        /// Criteria is inserted right after "WHERE (dbo.Sanad.StatusId = 1)" and before ORDER BY.
        /// It must therefore begin with a connector such as AND and must not carry its own ORDER
        /// BY.
        /// </summary>
        public List<MororeHesabhaRizDTO> FindMororeHesabHaRizList(string Criteria)
        {

            List<MororeHesabhaRizDTO> retList = new List<MororeHesabhaRizDTO>();
            MororeHesabhaRizDTO retItem;
            using (SqlConnection Conn = new SqlConnection(_ConSTR))
            {
                using (SqlCommand Comm = new SqlCommand())
                {
                    Comm.Connection = Conn;
                    Comm.CommandType = CommandType.Text;
                    // The SQL joins the two numbers, for example 120 and 0 give "120" and 120 and
                    // 3 give "120/3". Mandeh is the absolute value of Bed - Bes, and Tashkhis
                    // holds its sign: 'بد' when Bed exceeds Bes, 'بس' when it is smaller, '---'
                    // when equal.
                    Comm.CommandText = 
                        @" SELECT    TOP (100) PERCENT dbo.Sanad.SanadId, dbo.Sanad.SanadDate,  dbo.Sanad.Sanadnumber1, dbo.Sanad.Sanadnumber2, 
                                         CAST((CASE WHEN sanadnumber2 = 0 THEN CAST(sanadnumber1 AS varchar(10)) 
                                                  ELSE CAST(sanadnumber1 AS varchar(10)) + '/' + CAST(sanadnumber2 AS varchar(5)) END) AS varchar(15)) 
                                         AS SanadNumber, 
                                         dbo.SanadDetail.CommentLine, dbo.SanadDetail.Bed, dbo.SanadDetail.Bes, 
                                         CAST(CASE WHEN dbo.SanadDetail.Bed - dbo.SanadDetail.Bes < 0 THEN (- 1) * (dbo.SanadDetail.Bed - dbo.SanadDetail.Bes) 
                                         ELSE dbo.SanadDetail.Bed - dbo.SanadDetail.Bes END AS decimal) AS Mandeh, 
                                         CAST(CASE WHEN dbo.SanadDetail.Bed - dbo.SanadDetail.Bes < 0 THEN 'بس' WHEN dbo.SanadDetail.Bed - dbo.SanadDetail.Bes > 0 
                                         THEN 'بد' ELSE '---' END AS varchar(5)) AS Tashkhis, dbo.SanadDetail.Col_Code, dbo.SanadDetail.Moien_Code, 
                                         dbo.SanadDetail.Tafzili_Code
                        FROM            dbo.Sanad INNER JOIN 
                                         dbo.SanadDetail ON dbo.Sanad.SanadId = dbo.SanadDetail.SanadId
                        WHERE        (dbo.Sanad.StatusId = 1) " +
                        Criteria +
                        " ORDER BY dbo.Sanad.SanadDate, dbo.Sanad.SanadNumber1, dbo.Sanad.SanadNumber2 " +
                    "";
                    Comm.Parameters.Clear();
                    try
                    {
                        Conn.Open();
                        using (SqlDataReader Reader = Comm.ExecuteReader())
                        {
                            while (Reader.Read())
                            {
                                retItem = new MororeHesabhaRizDTO();

                                // No IsDBNull checks are made here. A NULL in a numeric or date
                                // column makes Convert throw, while a NULL string column becomes
                                // an empty string.
                                retItem.SanadId = Convert.ToInt32(Reader["SanadId"]);
                                retItem.SanadDate = Convert.ToDateTime(Reader["SanadDate"]);
                                retItem.SanadNumber1 = Convert.ToInt32(Reader["Sanadnumber1"]);
                                // The name's case differs from the SELECT list; the reader's name
                                // lookup falls back to a case-insensitive match, so this still
                                // resolves.
                                retItem.SanadNumber2 = Convert.ToInt32(Reader["sanadnumber2"]);
                                retItem.SanadNumber = Convert.ToString(Reader["SanadNumber"]);
                                retItem.CommentLine = Convert.ToString(Reader["CommentLine"]);
                                retItem.Bed = Convert.ToDecimal(Reader["Bed"]);
                                retItem.Bes = Convert.ToDecimal(Reader["Bes"]);
                                retItem.Mandeh = Convert.ToDecimal(Reader["Mandeh"]);
                                retItem.Tashkhis = Convert.ToString(Reader["Tashkhis"]);
                                retItem.Col_Code = Convert.ToString(Reader["Col_Code"]);
                                retItem.Moien_Code = Convert.ToString(Reader["Moien_Code"]);
                                retItem.Tafzili_Code = Convert.ToString(Reader["Tafzili_Code"]);
                                retList.Add(retItem);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        throw;
                    }
                }
            }

            // With zero or one row there is nothing to carry, so the SQL values stand. The first
            // row's per-line balance always serves as the opening balance.
            if (retList.Count > 1)
            {
                decimal balance = 0;
                // The loop starts at index 1 because each row needs the finished balance of the
                // row before it. The ORDER BY in the query therefore decides every computed
                // balance.
                for (int i = 1; i < retList.Count; i++)
                {
                    // The previous Mandeh is unsigned, so its Tashkhis restores the sign. Trace:
                    // row 0 has Bed 100 and Bes 0, giving 100 'بد'. Row 1 has Bes 150, so balance
                    // = 100 - 150 = -50, giving 50 'بس'. Row 2 has Bed 80, so -50 + 80 = 30,
                    // giving 30 'بد'. A '---' row has Mandeh 0, so negating it is harmless.
                    if (retList[i - 1].Tashkhis == "بد")
                        balance = retList[i - 1].Mandeh + retList[i].Bed - retList[i].Bes;
                    else
                        balance = (-1) * retList[i - 1].Mandeh + retList[i].Bed - retList[i].Bes;
                    // The magnitude and sign are stored apart again, so the next iteration must
                    // read both fields.
                    retList[i].Mandeh = Math.Abs(balance);
                    if (balance > 0)
                        retList[i].Tashkhis = "بد";
                    else if (balance < 0)
                        retList[i].Tashkhis = "بس";
                    else
                        retList[i].Tashkhis = "---";
                }
            }

            return retList;

        }


        /// <summary>
        /// Criteria is placed inside the subquery, after its StatusId test and before the closing
        /// "))". It must be an AND-led condition on dbo.Sanad or dbo.SanadDetail.
        /// </summary>
        public List<MororeHesabhaRizSanadIndexDATA> FindMororeHesabHaRizSanadIndexList(string Criteria)
        {

            List<MororeHesabhaRizSanadIndexDATA> retList = new List<MororeHesabhaRizSanadIndexDATA>();
            MororeHesabhaRizSanadIndexDATA retItem;
            using (SqlConnection Conn = new SqlConnection(_ConSTR))
            {
                using (SqlCommand Comm = new SqlCommand())
                {
                    Comm.Connection = Conn;
                    Comm.CommandType = CommandType.Text;
                    // The subquery yields one SanadId per detail line, but IN only tests
                    // membership, so each SanadIndex row is returned at most once.
                    Comm.CommandText =
                        @" SELECT     SanadId, InvoiceId, CheckId
                            FROM         dbo.SanadIndex
                            WHERE     (SanadId IN
                                        (SELECT     TOP (100) PERCENT dbo.Sanad.SanadId
                                        FROM         dbo.Sanad INNER JOIN
                                                                dbo.SanadDetail ON dbo.Sanad.SanadId = dbo.SanadDetail.SanadId
                                        WHERE     (dbo.Sanad.StatusId = 1) " +
                        Criteria +
                        @"))
                        " +
                    "";
                    Comm.Parameters.Clear();
                    try
                    {
                        Conn.Open();
                        using (SqlDataReader Reader = Comm.ExecuteReader())
                        {
                            while (Reader.Read())
                            {
                                retItem = new MororeHesabhaRizSanadIndexDATA();

                                // As above, values are converted without NULL checks, so a NULL
                                // InvoiceId or CheckId makes Convert.ToInt32 throw.
                                retItem.SanadId = Convert.ToInt32(Reader["SanadId"]);
                                retItem.InvoiceId = Convert.ToInt32(Reader["InvoiceId"]);
                                retItem.CheckId = Convert.ToInt32(Reader["CheckId"]);
                                retList.Add(retItem);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        throw;
                    }
                }
            }
            return retList;

        }
    }
}
