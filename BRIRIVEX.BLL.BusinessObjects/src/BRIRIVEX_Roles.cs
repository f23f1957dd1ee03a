/*
 * Serializable data holder pairing a role's numeric identifier with its title.
 */
using System;

namespace BRIRIVEX.BLL.BusinessObjects
{
    [Serializable]
    public class BRIRIVEX_Roles
    {
        public int RoleID { get; set; }
        public string Title { get; set; }
    }
}
