/*
 * Defines plain serializable data holders for users, positions, departments, UI types, domains,
 * roles, network nodes and their categories, districts and case types. Each class is a set of
 * private fields behind get/set properties with no validation, defaults or logic, so an unset int
 * reads 0, an unset string null and an unset bool false. The classes relate only through shared ID
 * names: a user carries DepartmentID and PositionID, and a node carries CategoryID, DistrictID and
 * CaseTypeID. Nothing here links or checks those values, so any consistency is left to whatever
 * fills the objects.
 */
using System;

namespace VELTAVIO.BLL.BusinessObjects
{
    #region General-Documents

    /// <summary>
    /// Marked serializable, so field-based runtime formatters write the private backing fields
    /// rather than the properties; renaming a field such as _UserID changes the serialized shape
    /// and can stop earlier stored data from reading back.
    /// </summary>
    [Serializable()]
    public class VELTAVIO_Users
    {
        #region  Declarations / Properties
        private int _UserID;
        public int UserID
        {
            set { _UserID = value; }
            get { return _UserID; }
        }

        private string _Fullname;
        public string Fullname
        {
            set { _Fullname = value; }
            get { return _Fullname; }
        }

        private int _DepartmentID;
        public int DepartmentID
        {
            get { return _DepartmentID; }
            set { _DepartmentID = value; }
        }


        /// <summary>
        /// The department caption is stored on the user beside DepartmentID, and setting
        /// DepartmentID does not touch this text, so a caller changing one must also set the other
        /// or the two disagree.
        /// </summary>
        private string _D_Caption;
        public string D_Caption
        {
            get { return _D_Caption; }
            set { _D_Caption = value; }
        }

        private int _PositionID;
        public int PositionID
        {
            get { return _PositionID; }
            set { _PositionID = value; }
        }

        
        /// <summary>
        /// Same pairing as D_Caption, for PositionID: both are stored independently and can drift
        /// apart if only one is assigned.
        /// </summary>
        private string _P_Caption;
        public string P_Caption
        {
            get { return _P_Caption; }
            set { _P_Caption = value; }
        }

        
        private bool _IsInternet;
        public bool IsInternet
        {
            get { return _IsInternet; }
            set { _IsInternet = value; }
        }
     
        #endregion
    }

    /// <summary>
    /// PositionID and P_Caption share their names with the matching pair on VELTAVIO_Users, so
    /// filling a user from a position is a plain field-by-field copy.
    /// </summary>
    [Serializable()]
    public class VELTAVIO_Positions
    {
        #region  Declarations / Properties
        private int _PositionID;
        public int PositionID
        {
            set { _PositionID = value; }
            get { return _PositionID; }
        }

        private string _P_Caption;
        public string P_Caption
        {
            set { _P_Caption = value; }
            get { return _P_Caption; }
        }


        #endregion
    }

    /// <summary>
    /// Holds the same DepartmentID and D_Caption pair that a user carries; changing this object
    /// does not update any user that copied the old caption.
    /// </summary>
    [Serializable()]
    public class VELTAVIO_Departments
    {
        #region  Declarations / Properties
        private int _DepartmentID;
        public int DepartmentID
        {
            set { _DepartmentID = value; }
            get { return _DepartmentID; }
        }

        private string _D_Caption;
        public string D_Caption
        {
            set { _D_Caption = value; }
            get { return _D_Caption; }
        }


        #endregion
    }

    [Serializable()]
    /// <summary>
    /// UI = User Interface
    /// </summary>
    public class VELTAVIO_UITypes
    {
        #region  Declarations / Properties
        /// <summary>
        /// This is an int, while VELTAVIO_Nodes.UI is a string. Matching a node to one of these types
        /// needs an explicit conversion.
        /// </summary>
        private int _TypeID;
        public int TypeID
        {
            set { _TypeID = value; }
            get { return _TypeID; }
        }

        private string _Caption;
        public string Caption
        {
            set { _Caption = value; }
            get { return _Caption; }
        }
        #endregion
    }

    [Serializable()]
    public class VELTAVIO_Domains
    {
        #region  Declarations / Properties
        private int _DomainID;
        public int DomainID
        {
            set { _DomainID = value; }
            get { return _DomainID; }
        }

        private string _Caption;
        public string Caption
        {
            set { _Caption = value; }
            get { return _Caption; }
        }
        #endregion
    }

    /// <summary>
    /// Only an ID and a title; no member here ties a role to a user or a domain, so such links live
    /// outside these classes.
    /// </summary>
    [Serializable()]
    public class VELTAVIO_Roles
    {
        #region  Declarations / Properties
        private int _RoleID;
        public int RoleID
        {
            set { _RoleID = value; }
            get { return _RoleID; }
        }

        private string _Title;
        public string Title
        {
            set { _Title = value; }
            get { return _Title; }
        }
        #endregion
    }

    [Serializable()]
    public class VELTAVIO_Nodes
    {
        #region  Declarations / Properties
        /// <summary>
        /// A new node reads NodeID 0, and nothing here tells an unsaved node apart from one whose
        /// stored ID really is 0.
        /// </summary>
        private int _NodeID;
        public int NodeID
        {
            set { _NodeID = value; }
            get { return _NodeID; }
        }
        
        private int _CategoryID;
        public int CategoryID
        {
            set { _CategoryID = value; }
            get { return _CategoryID; }
        }

        /// <summary>
        /// This matches VELTAVIO_CaseTypes.TypeID, not a field named CaseTypeID, so joins must map the
        /// names by hand.
        /// </summary>
        private int _CaseTypeID;
        public int CaseTypeID
        {
            get { return _CaseTypeID; }
            set { _CaseTypeID = value; }
        }

        private int _DistrictID;
        public int DistrictID
        {
            set { _DistrictID = value; }
            get { return _DistrictID; }
        }

        private string _Caption;
        public string Caption
        {
            set { _Caption = value; }
            get { return _Caption; }
        }

        /// <summary>
        /// LAN and WAN are free strings with no format check; null and an empty string are both
        /// accepted and stay distinct.
        /// </summary>
        private string _LAN;
        public string LAN
        {
            set { _LAN = value; }
            get { return _LAN; }
        }

        private string _WAN;
        public string WAN
        {
            set { _WAN = value; }
            get { return _WAN; }
        }

        /// <summary>
        /// This is a string, unlike the int TypeID in VELTAVIO_UITypes.
        /// </summary>
        private string _UI;
        public string UI
        {
            set { _UI = value; }
            get { return _UI; }
        }

        /// <summary>
        /// Services is a single string rather than a list, so if it holds several services, any
        /// splitting falls to the caller.
        /// </summary>
        private string _Services;
        public string Services
        {
            set { _Services = value; }
            get { return _Services; }
        }

        /// <summary>
        /// IsOnline is only a stored flag that nothing here refreshes, so it reflects whatever
        /// value was last assigned, not a live check.
        /// </summary>
        private bool _IsOnline;
        public bool IsOnline
        {
            set { _IsOnline = value; }
            get { return _IsOnline; }
        }
        #endregion
    }

    [Serializable()]
    public class VELTAVIO_NodeCategories
    {
        #region  Declarations / Properties
        /// <summary>
        /// Nodes point here through their own CategoryID; changing this value does not update any
        /// node still holding the old number.
        /// </summary>
        private int _CategoryID;
        public int CategoryID
        {
            set { _CategoryID = value; }
            get { return _CategoryID; }
        }

        private string _Caption;
        public string Caption
        {
            set { _Caption = value; }
            get { return _Caption; }
        }

        #endregion
    }

    [Serializable()]
    public class VELTAVIO_Districts
    {
        #region  Declarations / Properties
        /// <summary>
        /// Same one-way link as CategoryID: a node's DistrictID must equal this value to refer to
        /// the district, and nothing enforces it.
        /// </summary>
        private int _DistrictID;
        public int DistrictID
        {
            set { _DistrictID = value; }
            get { return _DistrictID; }
        }

        private string _Caption;
        public string Caption
        {
            set { _Caption = value; }
            get { return _Caption; }
        }

        #endregion
    }

    [Serializable()]
    public class VELTAVIO_CaseTypes
    {
        #region  Declarations / Properties
        /// <summary>
        /// Nodes refer to this value through VELTAVIO_Nodes.CaseTypeID.
        /// </summary>
        private int _TypeID;
        public int TypeID
        {
            set { _TypeID = value; }
            get { return _TypeID; }
        }

        /// <summary>
        /// Caption is the only descriptive text for a case type; a node exposes just the number, so
        /// showing the text needs a lookup by TypeID.
        /// </summary>
        private string _Caption;
        public string Caption
        {
            set { _Caption = value; }
            get { return _Caption; }
        }
        #endregion
    }
}
#endregion
