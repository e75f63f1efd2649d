/*
 * Reads users from dbo.Users in three shapes. GetAllUser returns only ids and names, FindAllUser
 * returns the wider row with flag columns as UsersDATA, and GetUserById returns one UserDATA or
 * null. All three share one command and one connection built by the constructor from the
 * MyConstring connection string. Each call clears the parameters, opens the connection and closes
 * it in a finally block, so calls on one instance must not overlap.
 */
namespace WebService1.DA
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data;
    using System.Configuration;
    using WebService1.DATA;
    public class UserDA
    {
        private SqlCommand m_sqlcommand;
        private SqlConnection m_sqlconn;

        public UserDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            m_sqlcommand.CommandTimeout = 1800;
        }
        /// <summary>
        /// Returns every user matching Criteria, sorted by UserName. Only UserId and UserName are
        /// set; every other UserDATA property keeps its default.
        /// </summary>
        public List< UserDATA > GetAllUser(string Criteria)
        {
            List <UserDATA > list = new List<UserDATA >();
            DataSet dataset = new DataSet();
           SqlDataAdapter dataAdapter = new SqlDataAdapter();


            m_sqlcommand.CommandType = CommandType.Text;
            // Criteria sits between FROM and ORDER BY, so it may hold a WHERE clause but not its
            // own ORDER BY. For example, " WHERE IsActive = 1" yields "... FROM dbo.Users  WHERE
            // IsActive = 1 ORDER BY UserName".
            m_sqlcommand.CommandText = " SELECT     TOP (100) PERCENT UserId, UserName  "+
                                        " FROM    dbo.Users "+ Criteria+" ORDER BY UserName";
            m_sqlcommand.Parameters.Clear();
            m_sqlconn.Open();
            SqlDataReader datareader;
            try { datareader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (datareader.Read())
                {
                    UserDATA _UserDATA = new UserDATA();
                    int ixUserId = datareader.GetOrdinal("UserId");
                    int ixUserName = datareader.GetOrdinal("UserName");


                    if (!datareader.IsDBNull(ixUserId)) _UserDATA.UserId = Convert.ToInt32(datareader[ixUserId]); 
                    if (!datareader.IsDBNull(ixUserName)) _UserDATA.UserName = datareader[ixUserName].ToString ();

                    list.Add(_UserDATA);
                }
                datareader.Close();
            }
            catch (Exception  ex)
            {
                Exception exp = ex;
                throw;
            }
            finally
            {
                 m_sqlconn.Close();

            }

            return list;
        
        }
         /// <summary>
         /// Returns the user whose UserId matches, or null when no row matches or any read fails. A
         /// failure while executing the query is rethrown instead.
         /// </summary>
         public UserDATA GetUserById(int UserId)
        {
            UserDATA  _UserDATA = new UserDATA (); 
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = " SELECT   UserId,UserName,UserPassword,FewGuest,NoLessInEdit,NoDelInEdit "+
                                      " FROM    dbo.Users "+
			                         "  Where UserId=@UserId ";
            m_sqlcommand.Parameters.Clear();
            // The id is passed as a parameter, unlike the Criteria text of the two list methods.
            m_sqlcommand.Parameters.AddWithValue("@UserId", UserId);
            m_sqlconn.Open();
            SqlDataReader datareader;
            try { datareader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // The result of Read is not checked. When no row matches, IsDBNull below throws
                // because no data is present, and the catch turns that into a null return.
                datareader.Read();

                int ixUserId = datareader.GetOrdinal("UserId");
                int ixUserName = datareader.GetOrdinal("UserName");
                int ixUserPassword = datareader.GetOrdinal("UserPassword");
                    int ixFewGuest = datareader.GetOrdinal("FewGuest");
                    int ixNoLessInEdit = datareader.GetOrdinal("NoLessInEdit");
                    // Unlike FindAllUser, this query does not select SuperVisor, IsActive or
                    // DeleteRestForiInvoice.
                    int ixNoDelInEdit = datareader.GetOrdinal("NoDelInEdit");


                if (!datareader.IsDBNull(ixUserId)) _UserDATA.UserId = Convert.ToInt32(datareader[ixUserId]); 
                if (!datareader.IsDBNull(ixUserName)) _UserDATA.UserName = datareader[ixUserName].ToString ();
                if (!datareader.IsDBNull(ixUserPassword)) _UserDATA.UserPassword = datareader[ixUserPassword].ToString ();
                    if (!datareader.IsDBNull(ixFewGuest)) _UserDATA.FewGuest = Convert.ToBoolean(datareader[ixFewGuest]);
                    if (!datareader.IsDBNull(ixNoLessInEdit)) _UserDATA.NoLessInEdit = Convert.ToBoolean(datareader[ixNoLessInEdit]);
                    if (!datareader.IsDBNull(ixNoDelInEdit)) _UserDATA.NoDelInEdit = Convert.ToBoolean(datareader[ixNoDelInEdit]);

                   

                datareader.Close();

            }
            catch (Exception  ex)
            {
                // Here the exception is swallowed rather than rethrown, unlike the two list
                // methods, so the caller sees only null. The reader is closed before the finally
                // block closes the connection.
                Exception exp = ex;
                datareader.Close();
                _UserDATA = null;
                
            }
            finally
            {
                 m_sqlconn.Close();

            }

            return _UserDATA;
        
        }
         /// <summary>
         /// Works like GetAllUser but returns UsersDATA filled from nine columns. It adds the
         /// password, SuperVisor, IsActive, FewGuest, NoLessInEdit, NoDelInEdit and
         /// DeleteRestForiInvoice.
         /// </summary>
         public List<UsersDATA> FindAllUser(string Criteria)
        {
            List < UsersDATA > list = new List< UsersDATA >();
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = " SELECT     TOP (100) PERCENT UserId, UserName , UserPassword , SuperVisor , IsActive,FewGuest,NoLessInEdit,NoDelInEdit ,DeleteRestForiInvoice "+
                                        " FROM         dbo.Users "+
                                        " "+Criteria+" ORDER BY UserName";
            m_sqlcommand.Parameters.Clear();
            m_sqlconn.Open();
            SqlDataReader datareader;
            try { datareader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (datareader.Read())
                {
                    UsersDATA _UsersDATA = new UsersDATA();
                    int ixUserId = datareader.GetOrdinal("UserId");
                    int ixUserName = datareader.GetOrdinal("UserName");
                    int ixUserPassword = datareader.GetOrdinal("UserPassword");
                    int ixSuperVisor = datareader.GetOrdinal("SuperVisor");
                    int ixIsActive = datareader.GetOrdinal("IsActive");
                    int ixFewGuest = datareader.GetOrdinal("FewGuest");
                    int ixNoLessInEdit = datareader.GetOrdinal("NoLessInEdit");
                    int ixNoDelInEdit = datareader.GetOrdinal("NoDelInEdit");
                        int ixDeleteRestForiInvoice = datareader.GetOrdinal("DeleteRestForiInvoice");


                    if (!datareader.IsDBNull(ixUserId)) _UsersDATA.UserId = Convert.ToInt32(datareader[ixUserId]); 
                    if (!datareader.IsDBNull(ixUserName)) _UsersDATA.UserName = datareader[ixUserName].ToString ();
                    if (!datareader.IsDBNull(ixUserPassword)) _UsersDATA.UserPassword = datareader[ixUserPassword].ToString ();
                    // The flag columns go through Convert.ToBoolean, which maps a bit column
                    // straight to bool and any nonzero number to true.
                    if (!datareader.IsDBNull(ixSuperVisor)) _UsersDATA.SuperVisor = Convert.ToBoolean(datareader[ixSuperVisor]);
                    if (!datareader.IsDBNull(ixIsActive)) _UsersDATA.IsActive = Convert.ToBoolean(datareader[ixIsActive]);

                    if (!datareader.IsDBNull(ixFewGuest)) _UsersDATA.FewGuest = Convert.ToBoolean(datareader[ixFewGuest]);
                    if (!datareader.IsDBNull(ixNoLessInEdit)) _UsersDATA.NoLessInEdit = Convert.ToBoolean(datareader[ixNoLessInEdit]);
                    if (!datareader.IsDBNull(ixNoDelInEdit)) _UsersDATA.NoDelInEdit = Convert.ToBoolean(datareader[ixNoDelInEdit]);
                        if (!datareader.IsDBNull(ixDeleteRestForiInvoice)) _UsersDATA.DeleteRestForiInvoice = Convert.ToBoolean(datareader[ixDeleteRestForiInvoice]);

                    list.Add(_UsersDATA);
                }
                datareader.Close();
            }
            catch (Exception  ex)
            {
                Exception exp = ex;
                // Failures propagate to the caller, and the finally block still closes the
                // connection.
                throw;
            }
            finally
            {
                 m_sqlconn.Close();

            }

            return list;
        
        }


    }
}
