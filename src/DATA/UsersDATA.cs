/*
 * Holds one user's account data and permission flags as plain get/set properties, each backed by a
 * private field, with no logic of its own.
 */
using System;

namespace WebService1.DATA
{
	public class UsersDATA
	{
		private int _UserId;
        private String _UserName;
        private String _UserPassword;
        private bool _SuperVisor;
		private bool _IsActive;
		private bool _FewGuest;
		private bool _NoLessInEdit;
		private bool _NoDelInEdit;
        private bool _DeleteRestForiInvoice;
		/// <summary>
		/// Setters store values exactly as given, with no check for null, length or range. A new
		/// instance therefore starts with 0, null strings and false for every flag.
		/// </summary>
		public int UserId
		{
			get
			{
				return _UserId;
			}
			set
			{
				 _UserId = value;
			
			}
		}
		public string UserName
		{
			get
			{
				return _UserName;
			}
			set
			{
				_UserName = value;
			}
		}
		public string UserPassword
		{
			get
			{
				return _UserPassword;
			}
			set
			{
				_UserPassword = value;
			}
		}
		public bool SuperVisor
		{
			get
			{
				return _SuperVisor;
			}
			set
			{
				_SuperVisor = value;
			}
		}
		public bool IsActive
		{
			get
			{
				return _IsActive;
			}
			set
			{
				_IsActive = value;
			}
		}
		public bool FewGuest
		{
			get
			{
				return _FewGuest;
			}
			set
			{
				_FewGuest = value;
			}
		}
		public bool NoLessInEdit
		{
			get
			{
				return _NoLessInEdit;
			}
			set
			{
				_NoLessInEdit = value;
			}
		}
		public bool NoDelInEdit
		{
			get
			{
				return _NoDelInEdit;
			}
			set
			{
				_NoDelInEdit = value;
			}
		}
		public bool DeleteRestForiInvoice
		{
			get
			{
				return _DeleteRestForiInvoice;
			}
			set
			{
				_DeleteRestForiInvoice = value;
			}
		}
	}
}
