/*
 * Holds one ProductOrder record: header values plus a list of ProductOrderItemDATA items. The item
 * list is created on first read, so callers can add items without creating the list. The date and
 * the time are kept in separate members, a DateTime and a string.
 */
using System;
using System.Collections.Generic;

namespace WebService1.DATA
{
    /// <summary>
    /// Type definition for ProductOrder
    /// </summary>
    public class ProductOrderDATA
    {
   #region MemberVariables
            private int _ProductOrderFromAndroidId;
            private int _OrderNumber;
            private int _CustomerId;
            private string _OrderType;
            private int _UserId;
            /// <summary>
            /// Defaults to DateTime.MinValue when it is never set.
            /// </summary>
            private DateTime _OrderDate;
            /// <summary>
            /// Stored as free text; nothing here checks its format or combines it with OrderDate.
            /// </summary>
            private string _OrderTime;
            private List<ProductOrderItemDATA> _theProductOrderItemFromAndroid;
            private string _Description;
   #endregion
   #region get set
public int ProductOrderFromAndroidId
{
get { return _ProductOrderFromAndroidId; }
set { _ProductOrderFromAndroidId = value; }
}
public int OrderNumber
{
get { return _OrderNumber; }
set { _OrderNumber = value; }
}
public int CustomerId
{
get { return _CustomerId; }
set { _CustomerId = value; }
}
public string OrderType
{
get { return _OrderType; }
set { _OrderType = value; }
}
public int UserId
{
get { return _UserId; }
set { _UserId = value; }
}
public DateTime OrderDate
{
get { return _OrderDate; }
set { _OrderDate = value; }
}
public string OrderTime
{
get { return _OrderTime; }
set { _OrderTime = value; }
}
/// <summary>
/// The getter creates an empty list on first access and stores it, so it never returns null.
/// Assigning null only resets it to a new empty list on the next read.
/// </summary>
public List<ProductOrderItemDATA> TheProductOrderItemFromAndroid
{
get 
{
	if (_theProductOrderItemFromAndroid==null)
		_theProductOrderItemFromAndroid=new List<ProductOrderItemDATA>();
return _theProductOrderItemFromAndroid; 	 }
set { _theProductOrderItemFromAndroid = value; }
}
public string Description
{
get { return _Description; }
set { _Description = value; }
}
#endregion

 #region Constructor
 /// <summary>
 /// The Constructor for ProductOrderDATA
 /// </summary>
 public ProductOrderDATA()
     {

     }
#endregion
    }
}
