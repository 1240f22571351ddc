/*
 * Defines employees with their optional account and their role assignments. The context keys
 * accounts by EmpID and role assignments by EmpID and RoleID.
 */
using System;
using System.Collections.Generic;

namespace Velvator.Model
{
    public class Employee
    {
        /// <summary>
        /// UserRoles starts empty so roles can be added to a new employee before saving.
        /// </summary>
        public Employee()
        {
            UserRoles = new List<UserRole>();
        }

        public string EmpID { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string CRNo { get; set; }

        public UserAccount UserAccount { get; set; }

        public ICollection<UserRole> UserRoles { get; set; }
    }

    public class UserAccount
    {
        public string EmpID { get; set; }

        public string Usrn { get; set; }

        public string Pwd { get; set; }
    }

    public class UserRole
    {
        public string EmpID { get; set; }

        public string RoleID { get; set; }

        public DateTime EnableDate { get; set; }

        public int RoleStatus { get; set; }
    }

    public class Role
    {
        public string RoleID { get; set; }
    }
}
