/*
 * Loads Pro_UOM rows, each pairing a ProductId with a UOMId, a ConvertionFactor and prices, into
 * Pro_UOMDATA objects. The constructor binds three SqlCommands to one shared SqlConnection with a
 * 1800-second timeout. Each method rewrites m_sqlcommand, opens the connection, reads and then
 * closes it. The two single-row lookups, by ProductCode and by Pro_UOMId, turn read failures into
 * a null result and, after closing the connection, attach the related UOM through UOMDA.GetById.
 * FindAllPro_UOM returns every row without that lookup and rethrows errors.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Data;
using WebService1.DATA;

namespace WebService1.DA
{
    public class Pro_UOMDA
    {
        /// <summary>
        /// Each of these commands is bound to m_sqlconn in the constructor and gets the same
        /// 1800-second timeout.
        /// </summary>
        private SqlCommand m_sqlcommand;
        private SqlCommand m_sqlcommand2;
        private SqlCommand m_sqlcommand3;

        private SqlConnection m_sqlconn;

        public Pro_UOMDA()
        {
            this.m_sqlcommand = new SqlCommand();
            this.m_sqlcommand2 = new SqlCommand();
            this.m_sqlcommand3 = new SqlCommand();
            this.m_sqlconn = new SqlConnection();
            this.m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            this.m_sqlcommand.Connection = this.m_sqlconn;
            this.m_sqlcommand2.Connection = this.m_sqlconn;
            this.m_sqlcommand3.Connection = this.m_sqlconn;
            this.m_sqlcommand.CommandTimeout = 1800;
            this.m_sqlcommand2.CommandTimeout = 1800;
            this.m_sqlcommand3.CommandTimeout = 1800;
        }

        /// <summary>
        /// Returns the first Pro_UOM row whose ProductCode equals ProCode, or null if none matches
        /// or a column cannot be read. When several rows share the code, only the first one the
        /// reader returns is used. ProductCode is set from the argument, so its ordinal is fetched
        /// but never read.
        /// </summary>
        public Pro_UOMDATA GetByCode(string ProCode)
        {
            Pro_UOMDATA pro = new Pro_UOMDATA();
            this.m_sqlcommand.CommandType = CommandType.Text;
            this.m_sqlcommand.CommandText = @"SELECT     Pro_UOMId,  ProductId, UOMId, ConvertionFactor ,SalePrice,ProductCode,PercentDiscount,MasrafkonandehPrice
                                               FROM   dbo.Pro_UOM  where ProductCode=@ProductCode";
            this.m_sqlcommand.Parameters.Clear();
            this.m_sqlcommand.Parameters.AddWithValue("@ProductCode", ProCode);

            this.m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = this.m_sqlcommand.ExecuteReader(); }
            catch { this.m_sqlconn.Close(); throw; }
            try
            {
                dr.Read();
                int column;
                column = dr.GetOrdinal("Pro_UOMId");
                int column2;
                column2 = dr.GetOrdinal("ProductId");
                int column3;
                column3 = dr.GetOrdinal("UOMId");
                int column4;
                column4 = dr.GetOrdinal("ConvertionFactor");
                int column5;
                column5 = dr.GetOrdinal("SalePrice");
                int column6;
                column6 = dr.GetOrdinal("MasrafkonandehPrice");
                int column7;
                column7 = dr.GetOrdinal("PercentDiscount");
                int column8;
                column8 = dr.GetOrdinal("ProductCode");
                
              
                // The id columns are unboxed with a direct (int) cast, which needs the SQL type to
                // be int; any other type throws InvalidCastException and the catch returns null.
                // Decimal columns go through Convert, so a float ConvertionFactor of 12 becomes
                // 12m.
                if (!dr.IsDBNull(column))
                    pro.Pro_UOMId = (int)dr[column];
                if (!dr.IsDBNull(column2))
                    pro.ProductId = (int)dr[column2];
                if (!dr.IsDBNull(column3))
                    pro.UOMId = (int)dr[column3];
                if (!dr.IsDBNull(column4))
                    pro.ConvertionFactor = Convert.ToDecimal(dr[column4]);
                if (!dr.IsDBNull(column5))
                    pro.SalePrice = Convert.ToDecimal(dr[column5]);
                if (!dr.IsDBNull(column6))
                    pro.MasrafkonandehPrice = Convert.ToDecimal(dr[column6]);
                if (!dr.IsDBNull(column7))
                    pro.PercentDiscount = Convert.ToDecimal(dr[column7]);
                pro.ProductCode = ProCode;

            }
            catch (Exception ex)
            {
                pro = null;
            }
            finally
            {
                // The reader and the connection are closed before the UOM lookup runs, so this
                // connection is released first.
                dr.Close();
                this.m_sqlconn.Close();
                // Any exception in this block, including one from the lookup, is ignored, so pro
                // is returned either way and TheUOM keeps its previous value.
                try
                {
                    // A UOMId of 0 skips the lookup; 0 is the int default when the column was
                    // null.
                    if (pro.UOMId > 0)
                    {
                        UOMDA _UOMDA = new UOMDA();
                        pro.TheUOM = _UOMDA.GetById(pro.UOMId);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            return pro;
        }

        /// <summary>
        /// Loads one Pro_UOM row by its Pro_UOMId, with the same null-on-failure behaviour and UOM
        /// lookup as GetByCode. MasrafkonandehPrice and PercentDiscount are not selected and stay
        /// at their defaults. Pro_UOMId is taken from the argument rather than from the row.
        /// </summary>
        public Pro_UOMDATA GetById(int ProUOM_Id)
        {
            Pro_UOMDATA pro = new Pro_UOMDATA();
            this.m_sqlcommand.CommandType = CommandType.Text;
            this.m_sqlcommand.CommandText = "SELECT     Pro_UOMId,  ProductId, UOMId, ConvertionFactor ,SalePrice,ProductCode" +
                            "  FROM         dbo.Pro_UOM where Pro_UOMId=@Pro_UOMId";
            this.m_sqlcommand.Parameters.Clear();
            this.m_sqlcommand.Parameters.AddWithValue("@Pro_UOMId", ProUOM_Id);

            this.m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = this.m_sqlcommand.ExecuteReader(); }
            catch { this.m_sqlconn.Close(); throw; }
            try
            {
                dr.Read();
                int column;
                column = dr.GetOrdinal("Pro_UOMId");
                int column2;
                column2 = dr.GetOrdinal("ProductId");
                int column3;
                column3 = dr.GetOrdinal("UOMId");
                int column4;
                column4 = dr.GetOrdinal("ConvertionFactor");
                int column5;
                column5 = dr.GetOrdinal("SalePrice");
                int column6;
                column6 = dr.GetOrdinal("ProductCode");

                pro.Pro_UOMId = ProUOM_Id;
                if (!dr.IsDBNull(column2))
                    pro.ProductId = (int)dr[column2];
                if (!dr.IsDBNull(column3))
                    pro.UOMId = (int)dr[column3];
                if (!dr.IsDBNull(column4))
                    pro.ConvertionFactor = Convert.ToDecimal(dr[column4]);
                if (!dr.IsDBNull(column5))
                    pro.SalePrice = Convert.ToDecimal(dr[column5]);
                // ProductCode goes through Convert.ToString here, so any column type is accepted.
                if (!dr.IsDBNull(column6))
                    pro.ProductCode = Convert.ToString(dr[column6]);
            }
            catch (Exception ex)
            {
                pro = null;
            }
            finally
            {
                dr.Close();
                this.m_sqlconn.Close();
                try
                {
                    if (pro.UOMId > 0)
                    {
                        UOMDA _UOMDA = new UOMDA();
                        pro.TheUOM = _UOMDA.GetById(pro.UOMId);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            return pro;
        }

        /// <summary>
        /// Returns every Pro_UOM row with all eight columns mapped, and never fills TheUOM. An
        /// empty table gives an empty list, and any read error is rethrown after the connection is
        /// closed.
        /// </summary>
        public List<Pro_UOMDATA> FindAllPro_UOM()
        {

            List<Pro_UOMDATA> _Pro_UOM = new List<Pro_UOMDATA>();

            this.m_sqlcommand.CommandType = CommandType.Text;
            this.m_sqlcommand.CommandText = @" SELECT     TOP (100) PERCENT Pro_UOMId, ProductId , UOMId , ConvertionFactor , SalePrice, ProductCode, MasrafkonandehPrice,
                         PercentDiscount  FROM         dbo.Pro_UOM  ";
            this.m_sqlcommand.Parameters.Clear();
            this.m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = this.m_sqlcommand.ExecuteReader(); }
            catch { this.m_sqlconn.Close(); throw; }
            try
            {
                // Ids here use Convert.ToInt32 instead of a cast, so a bigint or smallint id is
                // accepted as long as it fits in int. A bigint above int.MaxValue throws
                // OverflowException.
                while (dr.Read())
                {
                    Pro_UOMDATA _Pro_UOM_Arz = new Pro_UOMDATA();
                    int column;
                    column = dr.GetOrdinal("Pro_UOMId");
                    int column2;
                    column2 = dr.GetOrdinal("ProductId");
                    int column3;
                    column3 = dr.GetOrdinal("UOMId");
                    int column4;
                    column4 = dr.GetOrdinal("ConvertionFactor");
                    int column5;
                    column5 = dr.GetOrdinal("SalePrice");
                    int column6;
                    column6 = dr.GetOrdinal("ProductCode");
                    int column7;
                    column7 = dr.GetOrdinal("MasrafkonandehPrice");
                    int column8;
                    column8 = dr.GetOrdinal("PercentDiscount");
                    if (!dr.IsDBNull(column))
                        _Pro_UOM_Arz.Pro_UOMId = Convert.ToInt32(dr[column]);
                    if (!dr.IsDBNull(column2))
                        _Pro_UOM_Arz.ProductId = Convert.ToInt32(dr[column2]);
                    if (!dr.IsDBNull(column3))
                        _Pro_UOM_Arz.UOMId = Convert.ToInt32(dr[column3]);
                    if (!dr.IsDBNull(column4))
                        _Pro_UOM_Arz.ConvertionFactor = Convert.ToDecimal(dr[column4]);
                    if (!dr.IsDBNull(column5))
                        _Pro_UOM_Arz.SalePrice = Convert.ToDecimal(dr[column5]);
                    if (!dr.IsDBNull(column6))
                        _Pro_UOM_Arz.ProductCode = dr[column6].ToString();
                    if (!dr.IsDBNull(column7))
                        _Pro_UOM_Arz.MasrafkonandehPrice = Convert.ToDecimal(dr[column7]);
                    if (!dr.IsDBNull(column8))
                        _Pro_UOM_Arz.PercentDiscount = Convert.ToDecimal(dr[column8]);
                    _Pro_UOM.Add(_Pro_UOM_Arz);

                }
                dr.Close();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                this.m_sqlconn.Close();
            }

            return _Pro_UOM;
        }

    }


}
