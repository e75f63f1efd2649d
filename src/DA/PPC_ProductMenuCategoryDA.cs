/*
 * Reads rows of dbo.PPC_ProductMenuCategory into a list of PPC_ProductMenuCategoryDATA objects.
 * The constructor captures the connection string once, and each FindAllProductMenuCategory call
 * opens its own connection, runs one query, maps every row and closes the connection when the
 * using blocks end.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WebService1.DATA;
using System.Data;
using System.Configuration;


namespace WebService1.DA
{
  public  class PPC_ProductMenuCategoryDA
  {
      /// <summary>
      /// Set once by the constructor from the MyConstring entry; construction throws if the
      /// configuration has no such entry.
      /// </summary>
      string _ConSTR;
      public PPC_ProductMenuCategoryDA()
      {

          _ConSTR  = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
      }

      public List<PPC_ProductMenuCategoryDATA>  FindAllProductMenuCategory  (string Criteria)
      {
          List<PPC_ProductMenuCategoryDATA> m_List = new List<PPC_ProductMenuCategoryDATA>();

          using (SqlConnection conn = new SqlConnection(_ConSTR))
          {
              using (SqlCommand command = new SqlCommand())
              {
                  command.Connection = conn;
                  command.CommandType = CommandType.Text;
                  command.CommandText = @"SELECT   PPC_ProductMenuCategoryId, CategoryName, CategoryOrder, IsActive
  FROM  dbo.PPC_ProductMenuCategory  ";

                  // Criteria is appended verbatim after the FROM clause. It must therefore be
                  // empty or a complete SQL tail such as a WHERE or ORDER BY clause; the base text
                  // already ends with spaces.
                  command.CommandText += Criteria;
                  command.Parameters.Clear();


                  try
                  {
                      conn.Open();
                      using (SqlDataReader reader = command.ExecuteReader())
                      {
                          while (reader.Read())
                          {
                              PPC_ProductMenuCategoryDATA a_PPC_ProductMenuCategoryDATA = new PPC_ProductMenuCategoryDATA();

                              // Convert.ToInt32 and Convert.ToBoolean throw on a database null, so
                              // the id, order and IsActive columns must hold values; a null
                              // CategoryName becomes an empty string through ToString.
                              a_PPC_ProductMenuCategoryDATA.PPC_ProductMenuCategoryId = Convert.ToInt32(reader["PPC_ProductMenuCategoryId"]);
                              a_PPC_ProductMenuCategoryDATA.CategoryName = reader["CategoryName"].ToString();
                              a_PPC_ProductMenuCategoryDATA.CategoryOrder = Convert.ToInt32(reader["CategoryOrder"]);
                              a_PPC_ProductMenuCategoryDATA.IsActive = Convert.ToBoolean(reader["IsActive"]);

                              m_List.Add(a_PPC_ProductMenuCategoryDATA);
                          }
                      }

                  }
                  catch (Exception ex)
                  {
                      throw;
                  }

              }
          }
          // Returns an empty list, not null, when the query yields no rows.
          return m_List;
      }

  }
}
