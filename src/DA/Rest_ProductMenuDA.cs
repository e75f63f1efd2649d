/*
 * Reads rows of the Rest_ProductMenu table into Rest_ProductMenuDATA objects. The constructor
 * stores the MyConstring connection string, and FindAllRest_ProductMenu opens a fresh connection
 * on each call, runs a fixed SELECT extended by caller-supplied SQL text, and maps the rows in
 * reader order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using WebService1.DATA;
using System.Data;
using System.Configuration;


namespace WebService1.DA
{
  public  class Rest_ProductMenuDA
  {
      string _ConSTR;
      public Rest_ProductMenuDA()
      {

          _ConSTR  = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
      }

      /// <summary>
      /// Criteria is appended verbatim after the FROM clause, so it must be complete SQL text such
      /// as a WHERE or ORDER BY clause; an empty string returns every row. A query that matches
      /// nothing returns an empty list, never null.
      /// </summary>
      public List<Rest_ProductMenuDATA>  FindAllRest_ProductMenu  (string Criteria)
      {
          List<Rest_ProductMenuDATA> m_List = new List<Rest_ProductMenuDATA>();

          using (SqlConnection conn = new SqlConnection(_ConSTR))
          {
              using (SqlCommand command = new SqlCommand())
              {
                  command.Connection = conn;
                  command.CommandType = CommandType.Text;
                  // Only Shenaseh is wrapped in ISNULL, so a NULL there becomes 0; a NULL in
                  // TabOrder, IsActive or PPC_ProductMenuCategoryId makes Convert throw, and the
                  // rethrow passes that exception to the caller.
                  command.CommandText = @"SELECT   Rest_ProductMenuId,  TabName, TabOrder, IsActive, ISNULL(dbo.Rest_ProductMenu.Shenaseh, 0) AS Shenaseh,  PPC_ProductMenuCategoryId
  FROM  dbo.Rest_ProductMenu  ";

                  command.CommandText += Criteria;
                  command.Parameters.Clear();


                  try
                  {
                      conn.Open();
                      using (SqlDataReader reader = command.ExecuteReader())
                      {
                          while (reader.Read())
                          {
                              Rest_ProductMenuDATA a_Rest_ProductMenuDATA = new Rest_ProductMenuDATA();

                              a_Rest_ProductMenuDATA.Rest_ProductMenuId = Convert.ToInt32(reader["Rest_ProductMenuId"]);
                              a_Rest_ProductMenuDATA.TabName = reader["TabName"].ToString();
                              a_Rest_ProductMenuDATA.TabOrder = Convert.ToInt32(reader["TabOrder"]);
                              a_Rest_ProductMenuDATA.IsActive = Convert.ToBoolean(reader["IsActive"]);
                              a_Rest_ProductMenuDATA.Shenaseh = Convert.ToInt32(reader["Shenaseh"]);
                              a_Rest_ProductMenuDATA.PPC_ProductMenuCategoryId = Convert.ToInt32(reader["PPC_ProductMenuCategoryId"]);
                              
                              m_List.Add(a_Rest_ProductMenuDATA);
                          }
                      }
                          
                  }
                  catch (Exception ex)
                  {
                      throw;
                  }

              }
          }
          return m_List;
      }

  }
}
