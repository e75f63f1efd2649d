/*
 * Reads bank account rows and product menu rows from SQL Server into lists of data objects. Each
 * method opens a fresh connection, runs a plain-text SELECT and maps every row onto a new object,
 * and an empty result gives an empty list rather than null. The two mappings differ: bank accounts
 * are read by cached ordinals with a NULL check per column, while menu rows are read by column
 * name through Convert, which requires most columns to be non-NULL.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using WebService1.DATA;

namespace WebService1.DA
{
    public class BankAccountsDA
    {
        /// <summary>
        /// Set once from the MyConstring configuration entry and reused for every connection this
        /// class opens.
        /// </summary>
        private string _ConSTR;

        public BankAccountsDA()
        {
            _ConSTR =
                System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        /// <summary>
        /// Returns only the rows of dbo.BankAccounts whose CustomerId is 0, in whatever order the
        /// server returns them.
        /// </summary>
        public List<BankAccountsDATA> FindAllBankAccounts()
        {
            List<BankAccountsDATA> BankAccountsDATA_List = new List<BankAccountsDATA>();
            using (SqlConnection conn = new SqlConnection(_ConSTR))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = "SELECT     AccountId,BankId, CustomerId, AccountNumber, " +
                                      " Col_Code, Moien_Code, Tafzili_Code, Jari_Hasaneh, Description, " +
                                      " BranchName, BranchNumber, Pos_Connected, IsActive , " +
                                      " CartNumber, SahebHesab , Shaba, HasShaba " +
                                      " FROM         dbo.BankAccounts " +
                                      " Where (CustomerId = 0) ";

                    // The filter is fixed in the SQL text, so the command carries no parameters.
                    cmd.Parameters.Clear();
                    try
                    {
                        conn.Open();
                        using (SqlDataReader sdr = cmd.ExecuteReader())
                        {
                            // Ordinals are resolved once before the loop, so each row is read by
                            // index; GetOrdinal throws IndexOutOfRangeException if a listed column
                            // is missing from the result.
                            int accountIdColumn = sdr.GetOrdinal("AccountId");
                            int bankIdColumn = sdr.GetOrdinal("BankId");
                            int customerIdColumn = sdr.GetOrdinal("CustomerId");
                            int branchNameColumn = sdr.GetOrdinal("BranchName");
                            int branchNumberColumn = sdr.GetOrdinal("BranchNumber");
                            int accountNumberColumn = sdr.GetOrdinal("AccountNumber");
                            int col_CodeColumn = sdr.GetOrdinal("Col_Code");
                            int moien_CodeColumn = sdr.GetOrdinal("Moien_Code");
                            int tafzili_CodeColumn = sdr.GetOrdinal("Tafzili_Code");
                            int jari_Hasaneh = sdr.GetOrdinal("Jari_Hasaneh");
                            int descriptionColumn = sdr.GetOrdinal("Description");
                            int pos_ConnectedColumn = sdr.GetOrdinal("Pos_Connected");
                            int isActiveColumn = sdr.GetOrdinal("IsActive");
                            int cartNumberColumn = sdr.GetOrdinal("CartNumber");
                            int sahebhesabCol = sdr.GetOrdinal("SahebHesab");
                            int shabaCol = sdr.GetOrdinal("Shaba");
                            int shabaStatCol = sdr.GetOrdinal("HasShaba");
                            while (sdr.Read())
                            {
                                BankAccountsDATA BankAccountsData = new BankAccountsDATA();


                                // A NULL column is skipped and leaves the property at its type
                                // default (0, null or false), so a NULL cannot be told apart from
                                // a stored default. The typed getters need matching SQL types:
                                // GetInt32 needs int, GetString a character type and GetBoolean
                                // bit, otherwise they throw InvalidCastException.
                                if (!sdr.IsDBNull(accountIdColumn))
                                    BankAccountsData.AccountId = sdr.GetInt32(accountIdColumn);
                                if (!sdr.IsDBNull(bankIdColumn))
                                    BankAccountsData.BankId = sdr.GetInt32(bankIdColumn);
                                if (!sdr.IsDBNull(customerIdColumn))
                                    BankAccountsData.CustomerId = sdr.GetInt32(customerIdColumn);
                                if (!sdr.IsDBNull(branchNameColumn))
                                    BankAccountsData.BranchName = sdr.GetString(branchNameColumn);
                                if (!sdr.IsDBNull(branchNumberColumn))
                                    BankAccountsData.BranchNumber = sdr.GetString(branchNumberColumn);
                                if (!sdr.IsDBNull(accountNumberColumn))
                                    BankAccountsData.AccountNumber = sdr.GetString(accountNumberColumn);
                                if (!sdr.IsDBNull(col_CodeColumn))
                                    BankAccountsData.Col_Code = sdr.GetString(col_CodeColumn);
                                if (!sdr.IsDBNull(moien_CodeColumn))
                                    BankAccountsData.Moien_Code = sdr.GetString(moien_CodeColumn);
                                if (!sdr.IsDBNull(tafzili_CodeColumn))
                                    BankAccountsData.Tafzili_Code = sdr.GetString(tafzili_CodeColumn);
                                if (!sdr.IsDBNull(jari_Hasaneh))
                                    BankAccountsData.Jari_Hasaneh = sdr.GetBoolean(jari_Hasaneh);
                                if (!sdr.IsDBNull(descriptionColumn))
                                    BankAccountsData.Description = sdr.GetString(descriptionColumn);
                                if (!sdr.IsDBNull(pos_ConnectedColumn))
                                    BankAccountsData.Pos_Connected = sdr.GetBoolean(pos_ConnectedColumn);
                                if (!sdr.IsDBNull(isActiveColumn))
                                    BankAccountsData.IsActive = sdr.GetBoolean(isActiveColumn);
                                if (!sdr.IsDBNull(cartNumberColumn))
                                    BankAccountsData.CartNumber = sdr.GetString(cartNumberColumn);
                                if (!sdr.IsDBNull(sahebhesabCol))
                                    BankAccountsData.SahebHesab = sdr.GetString(sahebhesabCol);
                                if (!sdr.IsDBNull(shabaCol))
                                    BankAccountsData.Shaba = sdr.GetString(shabaCol);
                                if (!sdr.IsDBNull(shabaStatCol))
                                    BankAccountsData.HasShaba = sdr.GetBoolean(shabaStatCol);


                                BankAccountsDATA_List.Add(BankAccountsData);
                            }
                        }

                    }
                    catch (Exception)
                    {
                        // The bare throw keeps the original stack trace, and the using blocks
                        // still close the reader and the connection.
                        throw;
                    }
                }
            }
            return BankAccountsDATA_List;
        }

        /// <summary>
        /// Criteria is appended verbatim after FROM dbo.Rest_ProductMenu, so it must be a complete
        /// SQL tail such as a WHERE or ORDER BY clause, or an empty string to get every row; the
        /// trailing spaces of the base text separate the two.
        /// </summary>
        public List<Rest_ProductMenuDATA> FindAllRest_ProductMenu(string Criteria)
        {
            List<Rest_ProductMenuDATA> List_Rest_ProductMenuData = new List<Rest_ProductMenuDATA>();
            using (SqlConnection conn = new SqlConnection(_ConSTR))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    // ISNULL turns a NULL Shenaseh into 0 on the server, so the Convert.ToInt32
                    // call for that column never receives DBNull.
                    cmd.CommandText =  " SELECT   Rest_ProductMenuId,  TabName, TabOrder, IsActive, " +
                                       " ISNULL(dbo.Rest_ProductMenu.Shenaseh, 0) AS Shenaseh, " +
                                       " PPC_ProductMenuCategoryId " +
                                       " FROM  dbo.Rest_ProductMenu  ";
                    cmd.CommandText += Criteria ;

                    cmd.Parameters.Clear();
                    try
                    {
                        conn.Open();
                        using (SqlDataReader sdr = cmd.ExecuteReader())
                        {
                            while( sdr.Read())
                            {
                                Rest_ProductMenuDATA Rest_ProductMenu_Data = new Rest_ProductMenuDATA();

                                // Convert.ToInt32 and Convert.ToBoolean throw InvalidCastException
                                // on DBNull, so Rest_ProductMenuId, TabOrder, IsActive and
                                // PPC_ProductMenuCategoryId must be non-NULL in every matched row;
                                // TabName alone tolerates NULL, because DBNull.ToString() yields
                                // an empty string.
                                Rest_ProductMenu_Data.Rest_ProductMenuId = Convert.ToInt32(sdr["Rest_ProductMenuId"]);
                                Rest_ProductMenu_Data.TabName = sdr["TabName"].ToString();
                                Rest_ProductMenu_Data.TabOrder = Convert.ToInt32(sdr["TabOrder"]);
                                Rest_ProductMenu_Data.IsActive = Convert.ToBoolean(sdr["IsActive"]);
                                Rest_ProductMenu_Data.Shenaseh = Convert.ToInt32(sdr["Shenaseh"]);
                                Rest_ProductMenu_Data.PPC_ProductMenuCategoryId = Convert.ToInt32(sdr["PPC_ProductMenuCategoryId"]);

                                List_Rest_ProductMenuData.Add(Rest_ProductMenu_Data);

                            }
                        }

                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            return List_Rest_ProductMenuData;
        }
        
    }
}
