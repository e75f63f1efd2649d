/*
 * Loads customer rows from SQL Server into lists of objects for the service layer. The constructor
 * reads the connection string once. Each method then opens its own connection, builds a fixed
 * SELECT, appends the caller's Criteria text unchanged, and copies each row into a new object. A
 * property keeps its default value whenever its column is NULL. The connection string is the only
 * state the two methods share, so they can be called in any order and on any thread. Both return
 * an empty list when nothing matches, and both let any database or conversion error propagate to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;

namespace WebService1.DA
{
    public class CustomerEvrobexDA
    {
        /// <summary>
        /// Holds the connection string that every method uses to open a fresh SqlConnection; it is
        /// set once in the constructor and never changed afterwards.
        /// </summary>
        string _ConSTR;
        public CustomerEvrobexDA()
        {
            // If the configuration has no entry named MyConstring, the indexer returns null and
            // reading ConnectionString throws, so the object cannot be constructed at all.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;            
        }

        #region ctl_Customer management

        /// <summary>
        /// Find the list of active purchasing customers that are not blacklisted
        /// </summary>
        /// <param name="Criteria">extra condition appended to the where clause. Example: AND a=1</param>
        /// <returns>List of CustomerEvrobexDATA</returns>
        public List<WebService1.DATA.CustomerEvrobexDATA> FindAllCustomer(string Criteria)
        {
            // The list starts empty and is returned as is when no row matches, so callers get an
            // empty list rather than null.
            List<WebService1.DATA.CustomerEvrobexDATA> Output = new List<WebService1.DATA.CustomerEvrobexDATA>();

            // The using blocks dispose the connection and the command on every exit path,
            // including exceptions, which closes the connection without an explicit Close call.
            using (SqlConnection theSqlConnection = new SqlConnection(_ConSTR))
            {
                using (SqlCommand theSqlCommand = new SqlCommand())
                {                    
                    theSqlCommand.Connection = theSqlConnection;
                    theSqlCommand.CommandType = CommandType.Text;
                    // The LEFT OUTER JOINs keep customers that have no CustomerMandeh or Region
                    // row, and ISNULL turns the missing values into 0 or an empty string. For
                    // example, a customer with no CustomerMandeh row comes back with Mandeh = 0,
                    // not NULL. TOP (100) PERCENT returns every matching row. Because the WHERE
                    // clause fixes the three flags, every returned object has IsActive and Kharid
                    // true and InBlackList false.
                    theSqlCommand.CommandText = " SELECT     TOP (100) PERCENT dbo.Customer.CustomerId, dbo.Customer.CustomerCode, dbo.Customer.FirstName, dbo.Customer.LastName, " +
                          " dbo.Customer.FullName, dbo.Customer.Col_Code_Bed, dbo.Customer.Moien_Code_Bed, dbo.Customer.Tafzili_Code_Bed, " +
                    "    dbo.Customer.Col_Code_Bes, dbo.Customer.Moien_Code_Bes, dbo.Customer.Tafzili_Code_Bes, dbo.Customer.Address, dbo.Customer.OfficeTel, " +
                    "    dbo.Customer.OfficeMobile, dbo.Customer.Description, dbo.Customer.AliasName, dbo.Customer.EconomicCode, dbo.Customer.ContactDate, " +
                    "    dbo.Customer.NationCode, dbo.Customer.FaxNo, dbo.Customer.Email, dbo.Customer.WebSite, dbo.Customer.ConnectCustName, " +
                    "    dbo.Customer.ConnectCustTel, dbo.Customer.ConnectCustMobile, dbo.Customer.MohlatTasviyeh, dbo.Customer.Etebar, " +
                    "    dbo.Customer.FactOutOfEtebar, dbo.Customer.FirstBedBes, dbo.Customer.IsActive, dbo.Customer.Kharid, dbo.Customer.Foroosh, " +
                    "    dbo.Customer.Personel, dbo.Customer.Vaseteh, dbo.Customer.Porsant, dbo.Customer.InBlackList, dbo.Customer.SellTypeId, " +
                    "    ISNULL(dbo.Customer.CodePosti, '') AS CodePosti, ISNULL(dbo.Customer.Job, '') AS Job, ISNULL(dbo.Customer.MasirId, 0) AS MasirId, " +
                    "    ISNULL(dbo.CustomerMandeh.Mandeh, 0) AS Mandeh, ISNULL(dbo.Customer.Latitude, 0) AS Latitude, ISNULL(dbo.Customer.Longitude, 0) " +
                    "    AS Longitude, ISNULL(dbo.Region.HazinehPeik, 0) AS HazinehPeik " +
                    "  FROM         dbo.Customer LEFT OUTER JOIN " +
                    "   dbo.CustomerMandeh ON dbo.Customer.CustomerId = dbo.CustomerMandeh.CustomerId LEFT OUTER JOIN " +
                    "  dbo.Region ON dbo.Customer.RegionId = dbo.Region.RegionId " +
                    "  WHERE     (dbo.Customer.IsActive = 1) AND (dbo.Customer.Kharid = 1) AND (dbo.Customer.InBlackList = 0) ";

                    // Criteria is appended as raw T-SQL after the fixed WHERE clause, which
                    // already ends with a space. It must therefore start with a connector such as
                    // AND. An empty or null Criteria leaves only the three fixed filters, because
                    // string concatenation treats null as empty.
                    theSqlCommand.CommandText += Criteria;
                    // The command carries no parameters, so any value used in Criteria has to be
                    // written into the SQL text as a literal.
                    theSqlCommand.Parameters.Clear();

                    try
                    {
                        // The connection is opened only here, after the full command text has been
                        // built; if opening fails, the exception reaches the caller and the using
                        // blocks still dispose everything.
                        theSqlConnection.Open();
                        using (SqlDataReader resultSet = theSqlCommand.ExecuteReader())
                        {
                            // Ordinals are looked up once, before the loop, so each row is read by
                            // index. Every name must match a column or alias in the SELECT above.
                            // If a column is renamed or removed there, GetOrdinal throws
                            // IndexOutOfRangeException before any row is read.
                            int ICustomerId = resultSet.GetOrdinal("CustomerId");
                            int ICustomerCode = resultSet.GetOrdinal("CustomerCode");
                            int IFirstName = resultSet.GetOrdinal("FirstName");
                            int ILastName = resultSet.GetOrdinal("LastName");
                            int IFullName = resultSet.GetOrdinal("FullName");
                            int ICol_Code_Bed = resultSet.GetOrdinal("Col_Code_Bed");
                            int IMoien_Code_Bed = resultSet.GetOrdinal("Moien_Code_Bed");
                            int ITafzili_Code_Bed = resultSet.GetOrdinal("Tafzili_Code_Bed");
                            int ICol_Code_Bes = resultSet.GetOrdinal("Col_Code_Bes");
                            int IMoien_Code_Bes = resultSet.GetOrdinal("Moien_Code_Bes");
                            int ITafzili_Code_Bes = resultSet.GetOrdinal("Tafzili_Code_Bes");
                            int IAddress = resultSet.GetOrdinal("Address");
                            int IOfficeTel = resultSet.GetOrdinal("OfficeTel");
                            int IOfficeMobile = resultSet.GetOrdinal("OfficeMobile");
                            int IDescription = resultSet.GetOrdinal("Description");
                            int IAliasName = resultSet.GetOrdinal("AliasName");
                            int IEconomicCode = resultSet.GetOrdinal("EconomicCode");
                            int IContactDate = resultSet.GetOrdinal("ContactDate");
                            int INationCode = resultSet.GetOrdinal("NationCode");
                            int IFaxNo = resultSet.GetOrdinal("FaxNo");
                            int IEmail = resultSet.GetOrdinal("Email");
                            int IWebSite = resultSet.GetOrdinal("WebSite");
                            int IConnectCustName = resultSet.GetOrdinal("ConnectCustName");
                            int IConnectCustTel = resultSet.GetOrdinal("ConnectCustTel");
                            int IConnectCustMobile = resultSet.GetOrdinal("ConnectCustMobile");
                            int IMohlatTasviyeh = resultSet.GetOrdinal("MohlatTasviyeh");
                            int IEtebar = resultSet.GetOrdinal("Etebar");
                            int IFactOutOfEtebar = resultSet.GetOrdinal("FactOutOfEtebar");
                            int IFirstBedBes = resultSet.GetOrdinal("FirstBedBes");
                            int IIsActive = resultSet.GetOrdinal("IsActive");
                            int IKharid = resultSet.GetOrdinal("Kharid");
                            int IForoosh = resultSet.GetOrdinal("Foroosh");
                            int IPersonel = resultSet.GetOrdinal("Personel");
                            int IVaseteh = resultSet.GetOrdinal("Vaseteh");
                            int IPorsant = resultSet.GetOrdinal("Porsant");
                            int IInBlackList = resultSet.GetOrdinal("InBlackList");
                            int ISellTypeId = resultSet.GetOrdinal("SellTypeId");
                            int ICodePosti = resultSet.GetOrdinal("CodePosti");
                            int IJob = resultSet.GetOrdinal("Job");
                            int IMasirId = resultSet.GetOrdinal("MasirId");
                            int IMandeh = resultSet.GetOrdinal("Mandeh");
                            int ILatitude = resultSet.GetOrdinal("Latitude");
                            int ILongitude = resultSet.GetOrdinal("Longitude");
                            int IHazinehPeik = resultSet.GetOrdinal("HazinehPeik");
                            // Each iteration creates a new object, so no value carries over from
                            // the previous row. A column that is NULL is simply skipped, leaving
                            // the property at the default set by CustomerEvrobexDATA.
                            while (resultSet.Read())
                            {
                                WebService1.DATA.CustomerEvrobexDATA theCustomerData = new WebService1.DATA.CustomerEvrobexDATA();
                                // Convert.ToInt32 accepts any integer-compatible column type, but
                                // it throws OverflowException if the stored value is outside the
                                // Int32 range.
                                if (!resultSet.IsDBNull(ICustomerId)) theCustomerData.CustomerId = Convert.ToInt32(resultSet[ICustomerId]);
                                if (!resultSet.IsDBNull(ICustomerCode)) theCustomerData.CustomerCode = resultSet[ICustomerCode].ToString();
                                if (!resultSet.IsDBNull(IFirstName)) theCustomerData.FirstName = resultSet[IFirstName].ToString();
                                if (!resultSet.IsDBNull(ILastName)) theCustomerData.LastName = resultSet[ILastName].ToString();
                                if (!resultSet.IsDBNull(IFullName)) theCustomerData.FullName = resultSet[IFullName].ToString();
                                // The three Bed codes and the three Bes codes are read as strings
                                // whatever their SQL type, so numeric codes arrive as their text
                                // form.
                                if (!resultSet.IsDBNull(ICol_Code_Bed)) theCustomerData.Col_Code_Bed = resultSet[ICol_Code_Bed].ToString();
                                if (!resultSet.IsDBNull(IMoien_Code_Bed)) theCustomerData.Moien_Code_Bed = resultSet[IMoien_Code_Bed].ToString();
                                if (!resultSet.IsDBNull(ITafzili_Code_Bed)) theCustomerData.Tafzili_Code_Bed = resultSet[ITafzili_Code_Bed].ToString();
                                if (!resultSet.IsDBNull(ICol_Code_Bes)) theCustomerData.Col_Code_Bes = resultSet[ICol_Code_Bes].ToString();
                                if (!resultSet.IsDBNull(IMoien_Code_Bes)) theCustomerData.Moien_Code_Bes = resultSet[IMoien_Code_Bes].ToString();
                                if (!resultSet.IsDBNull(ITafzili_Code_Bes)) theCustomerData.Tafzili_Code_Bes = resultSet[ITafzili_Code_Bes].ToString();
                                if (!resultSet.IsDBNull(IAddress)) theCustomerData.Address = resultSet[IAddress].ToString();
                                if (!resultSet.IsDBNull(IOfficeTel)) theCustomerData.OfficeTel = resultSet[IOfficeTel].ToString();
                                if (!resultSet.IsDBNull(IOfficeMobile)) theCustomerData.OfficeMobile = resultSet[IOfficeMobile].ToString();
                                if (!resultSet.IsDBNull(IDescription)) theCustomerData.Description = resultSet[IDescription].ToString();
                                if (!resultSet.IsDBNull(IAliasName)) theCustomerData.AliasName = resultSet[IAliasName].ToString();
                                if (!resultSet.IsDBNull(IEconomicCode)) theCustomerData.EconomicCode = resultSet[IEconomicCode].ToString();
                                // ContactDate is only assigned when the column is not NULL, so a
                                // missing date keeps the property's default instead of throwing.
                                if (!resultSet.IsDBNull(IContactDate)) theCustomerData.ContactDate = Convert.ToDateTime(resultSet[IContactDate]);
                                if (!resultSet.IsDBNull(INationCode)) theCustomerData.NationCode = resultSet[INationCode].ToString();
                                if (!resultSet.IsDBNull(IFaxNo)) theCustomerData.FaxNo = resultSet[IFaxNo].ToString();
                                if (!resultSet.IsDBNull(IEmail)) theCustomerData.Email = resultSet[IEmail].ToString();
                                if (!resultSet.IsDBNull(IWebSite)) theCustomerData.WebSite = resultSet[IWebSite].ToString();
                                if (!resultSet.IsDBNull(IConnectCustName)) theCustomerData.ConnectCustName = resultSet[IConnectCustName].ToString();
                                if (!resultSet.IsDBNull(IConnectCustTel)) theCustomerData.ConnectCustTel = resultSet[IConnectCustTel].ToString();
                                if (!resultSet.IsDBNull(IConnectCustMobile)) theCustomerData.ConnectCustMobile = resultSet[IConnectCustMobile].ToString();
                                // MohlatTasviyeh is converted with Convert.ToInt32, so a decimal
                                // stored value would be rounded rather than truncated.
                                if (!resultSet.IsDBNull(IMohlatTasviyeh)) theCustomerData.MohlatTasviyeh = Convert.ToInt32(resultSet[IMohlatTasviyeh]);
                                // Etebar, FirstBedBes and Porsant go through Convert.ToDecimal,
                                // which keeps the exact value of a SQL decimal or money column.
                                if (!resultSet.IsDBNull(IEtebar)) theCustomerData.Etebar = Convert.ToDecimal(resultSet[IEtebar]);
                                // Convert.ToBoolean returns a bool unchanged and turns any nonzero
                                // number into true, so FactOutOfEtebar works with either a bit
                                // column or an integer column.
                                if (!resultSet.IsDBNull(IFactOutOfEtebar)) theCustomerData.FactOutOfEtebar = Convert.ToBoolean(resultSet[IFactOutOfEtebar]);
                                if (!resultSet.IsDBNull(IFirstBedBes)) theCustomerData.FirstBedBes = Convert.ToDecimal(resultSet[IFirstBedBes]);
                                if (!resultSet.IsDBNull(IIsActive)) theCustomerData.IsActive = Convert.ToBoolean(resultSet[IIsActive]);
                                if (!resultSet.IsDBNull(IKharid)) theCustomerData.Kharid = Convert.ToBoolean(resultSet[IKharid]);
                                if (!resultSet.IsDBNull(IForoosh)) theCustomerData.Foroosh = Convert.ToBoolean(resultSet[IForoosh]);
                                if (!resultSet.IsDBNull(IPersonel)) theCustomerData.Personel = Convert.ToBoolean(resultSet[IPersonel]);
                                if (!resultSet.IsDBNull(IVaseteh)) theCustomerData.Vaseteh = Convert.ToBoolean(resultSet[IVaseteh]);
                                if (!resultSet.IsDBNull(IPorsant)) theCustomerData.Porsant = Convert.ToDecimal(resultSet[IPorsant]);
                                // Because the query already filters on InBlackList = 0, this line
                                // always sets false for rows returned by this method.
                                if (!resultSet.IsDBNull(IInBlackList)) theCustomerData.InBlackList = Convert.ToBoolean(resultSet[IInBlackList]);
                                if (!resultSet.IsDBNull(ISellTypeId)) theCustomerData.SellTypeId = Convert.ToInt32(resultSet[ISellTypeId]);
                                // CodePosti and Job are wrapped in ISNULL in the query, so the
                                // IsDBNull check never skips them; a missing value arrives as an
                                // empty string.
                                if (!resultSet.IsDBNull(ICodePosti)) theCustomerData.CodePosti = resultSet[ICodePosti].ToString();
                                if (!resultSet.IsDBNull(IJob)) theCustomerData.Job = resultSet[IJob].ToString();
                                // MasirId is wrapped in ISNULL(..., 0), so a customer without one
                                // gets 0 here; a maintainer cannot tell that case from a stored 0.
                                if (!resultSet.IsDBNull(IMasirId)) theCustomerData.MasirId = Convert.ToInt32(resultSet[IMasirId]);
                                // Mandeh comes from the left-joined CustomerMandeh table through
                                // ISNULL, so it is 0 both when the balance row is missing and when
                                // the stored value is 0.
                                if (!resultSet.IsDBNull(IMandeh)) theCustomerData.Mandeh = Convert.ToDecimal(resultSet[IMandeh]);
                                // Latitude and Longitude default to 0 in SQL when missing, so a
                                // customer with no coordinates gets (0, 0) rather than an unset
                                // pair.
                                if (!resultSet.IsDBNull(ILatitude)) theCustomerData.Latitude = Convert.ToDecimal(resultSet[ILatitude]);
                                if (!resultSet.IsDBNull(ILongitude)) theCustomerData.Longitude = Convert.ToDecimal(resultSet[ILongitude]);
                                // HazinehPeik comes from Region through the customer's RegionId. A
                                // customer with no region, or a region without this value, gets 0.
                                if (!resultSet.IsDBNull(IHazinehPeik)) theCustomerData.HazinehPeik = Convert.ToDecimal(resultSet[IHazinehPeik]);
                                // Rows are added in the order the reader returns them; the query
                                // has no ORDER BY, so that order is not fixed.
                                Output.Add(theCustomerData);
                            }
                        }
                    }  
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            // Reached only when the reader finished without an exception, so the list holds
            // exactly one object per returned row.
            return Output;
        }

        #endregion
        #region ctl_Customer management

        /// <summary>
        /// Find the credit and balance of customers
        /// </summary>
        /// <param name="Criteria">where condition. Exmaple: where a="1"</param>
        /// <returns>List of CustomerEtebarDTO</returns>
        public List<WebService1.DTO.CustomerEtebarDTO> FindCustomerEtebar(string Criteria)
        {
            // The list starts empty and is never null, even when Criteria matches no customer.
            List<WebService1.DTO.CustomerEtebarDTO> Output = new List<WebService1.DTO.CustomerEtebarDTO>();

            using (SqlConnection theSqlConnection = new SqlConnection(_ConSTR))
            {
                using (SqlCommand theSqlCommand = new SqlCommand())
                {
                    theSqlCommand.Connection = theSqlConnection;
                    theSqlCommand.CommandType = CommandType.Text;
                    // This query has no WHERE clause of its own, so Criteria must supply a
                    // complete clause. With an empty Criteria, every customer is returned,
                    // including inactive and blacklisted ones. Unlike FindAllCustomer, Mandeh is
                    // not wrapped in ISNULL, so it is NULL for customers without a CustomerMandeh
                    // row.
                    theSqlCommand.CommandText = "SELECT     dbo.Customer.CustomerId, dbo.Customer.Etebar, " +
                                    " dbo.Customer.FactOutOfEtebar, dbo.Customer.FirstBedBes, dbo.CustomerMandeh.Mandeh " +
                                    " FROM         dbo.Customer LEFT OUTER JOIN " +
                                    "       dbo.CustomerMandeh ON dbo.Customer.CustomerId = dbo.CustomerMandeh.CustomerId ";
                    theSqlCommand.Parameters.Clear();
                    // The fixed text ends with a space before this append, so a Criteria that
                    // starts with WHERE does not fuse with the last table name. Clearing the
                    // parameters first has no effect on the text, because no parameters are used.
                    theSqlCommand.CommandText += Criteria;

                    try
                    {
                        // Opening happens inside the try, so a connection failure propagates to
                        // the caller unchanged.
                        theSqlConnection.Open();
                        using (SqlDataReader resultSet = theSqlCommand.ExecuteReader())
                        {
                            // The five names must match the SELECT list above; if one is missing,
                            // GetOrdinal throws before any row is read.
                            int ICustomerId = resultSet.GetOrdinal("CustomerId");
                            int IEtebar = resultSet.GetOrdinal("Etebar");
                            int IFactOutOfEtebar = resultSet.GetOrdinal("FactOutOfEtebar");
                            int IFirstBedBes = resultSet.GetOrdinal("FirstBedBes");
                            int IMandeh = resultSet.GetOrdinal("Mandeh");
                            while (resultSet.Read())
                            {
                                WebService1.DTO.CustomerEtebarDTO theCustomerData = new WebService1.DTO.CustomerEtebarDTO();
                                // As in FindAllCustomer, each column is copied only when it is not
                                // NULL; otherwise the CustomerEtebarDTO default remains.
                                if (!resultSet.IsDBNull(ICustomerId)) theCustomerData.CustomerId = Convert.ToInt32(resultSet[ICustomerId]);
                                if (!resultSet.IsDBNull(IEtebar)) theCustomerData.Etebar = Convert.ToDecimal(resultSet[IEtebar]);
                                if (!resultSet.IsDBNull(IFactOutOfEtebar)) theCustomerData.FactOutOfEtebar = Convert.ToBoolean(resultSet[IFactOutOfEtebar]);
                                if (!resultSet.IsDBNull(IFirstBedBes)) theCustomerData.FirstBedBes = Convert.ToDecimal(resultSet[IFirstBedBes]);
                                // Mandeh is skipped when the customer has no CustomerMandeh row,
                                // so the DTO keeps its default value, which callers cannot tell
                                // apart from a real balance of that value.
                                if (!resultSet.IsDBNull(IMandeh)) theCustomerData.Mandeh = Convert.ToDecimal(resultSet[IMandeh]);
                                Output.Add(theCustomerData);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            // Returns one DTO per row; without an ORDER BY in Criteria the order is whatever SQL
            // Server produces.
            return Output;
        }

        #endregion
    }
}
