/*
 * Holds one product menu tab: its ids, tab name and order, active flag, Shenaseh, a byte-array
 * timestamp, and the list of PPC_ProductMenuItemDATA items under it. Every property is a plain
 * field-backed accessor except the item list, which is created on first read.
 */
using System.Collections.Generic;

namespace WebService1.DATA
{

    public class PPC_ProductMenuDATA
    {

        List<PPC_ProductMenuItemDATA> _ThePPC_ProductMenuItem;
        /// <summary>
        /// The getter never returns null: if the list was never set, or was set to null, a new
        /// empty list is created, stored and returned, so items added to the returned list stay on
        /// the object.
        /// </summary>
        public List<PPC_ProductMenuItemDATA> ThePPC_ProductMenuItem
        {
            get
            {
                if (_ThePPC_ProductMenuItem == null)
                    _ThePPC_ProductMenuItem = new List<PPC_ProductMenuItemDATA>();
                return _ThePPC_ProductMenuItem;
            }
            set
            {
                _ThePPC_ProductMenuItem = value;
            }
        }


        private int _PPC_ProductMenuId;
        public int PPC_ProductMenuId
        {
            get
            {
                return _PPC_ProductMenuId;
            }
            set
            {
                _PPC_ProductMenuId = value;
            }
        }

        private int _PPC_ProductMenuCategoryId;
        public int PPC_ProductMenuCategoryId
        {
            get
            {
                return _PPC_ProductMenuCategoryId;
            }
            set
            {
                _PPC_ProductMenuCategoryId = value;
            }
        }

        private string _TabName;
        public string TabName
        {
            get
            {
                return _TabName;
            }
            set
            {
                _TabName = value;
            }
        }

        private int _TabOrder;
        public int TabOrder
        {
            get
            {
                return _TabOrder;
            }
            set
            {
                _TabOrder = value;
            }
        }

        private bool _IsActive;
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

        private int _Shenaseh;
        public int Shenaseh
        {
            get
            {
                return _Shenaseh;
            }
            set
            {
                _Shenaseh = value;
            }
        }

        /// <summary>
        /// The setter keeps a reference to the array passed in and makes no copy, so later changes
        /// to that array show through this property.
        /// </summary>
        private byte[] _MyTimeStamp;
        public byte[] MyTimeStamp
        {
            get
            {
                return _MyTimeStamp;
            }
            set
            {
                _MyTimeStamp = value;
            }
        }


    }
}
