/*
 * Serializable data holder for one user, with no logic: the DepartmentID and PositionID numbers
 * each sit beside a caption string, plus an IsInternet flag.
 */
using System;

namespace BRIRIVEX.BLL.BusinessObjects
{
    [Serializable]
    public class BRIRIVEX_Users
    {
        public int UserID { get; set; }
        public string Fullname { get; set; }
        public int DepartmentID { get; set; }
        public string D_Caption { get; set; }
        public int PositionID { get; set; }
        public string P_Caption { get; set; }
        public bool IsInternet { get; set; }
    }    
}
