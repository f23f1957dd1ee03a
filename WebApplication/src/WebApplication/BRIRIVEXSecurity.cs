using System;
using System.Web;

namespace BRIRIVEX
{
	public class BRIRIVEXSecurity
	{
		/// <summary>
		/// The role every visitor holds, signed in or not.
		/// </summary>
		public const string AllUsers = "All Users";

		/// <summary>
		/// True when the current user holds one of the roles, given as "role1;role2".
		/// </summary>
		public static bool IsInRoles(string roles)
		{
			HttpContext context = HttpContext.Current;
			foreach (string role in roles.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (role == AllUsers || (context.User != null && context.User.IsInRole(role)))
				{
					return true;
				}
			}
			return false;
		}
	}
}
