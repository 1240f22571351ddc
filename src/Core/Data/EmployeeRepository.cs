/*
 * Gives access to employees, roles and accounts through one database context. New employees wait
 * in a list until Save adds them all and writes every pending change in one call, including the
 * removals queued by the delete methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Velvator.Model;

namespace Velvator.Data
{
    public class EmployeeRepository : IDisposable
    {
        readonly VelvatorContext _context = new VelvatorContext();
        readonly List<Employee> _created = new List<Employee>();

        #region Methods

        /// <summary>
        /// Each expression adds one eager load. For example, passing e =&gt; e.UserAccount and e
        /// =&gt; e.UserRoles returns employees with both loaded, and passing none gives the plain
        /// set.
        /// </summary>
        public IQueryable<Employee> AllIncluding(params Expression<Func<Employee, object>>[] includeProperties)
        {
            IQueryable<Employee> query = _context.Employees;
            foreach (var includeProperty in includeProperties)
            {
                query = query.Include(includeProperty);
            }

            return query;
        }

        public List<Role> GetAllRoles()
        {
            return _context.Roles.ToList();
        }

        /// <summary>
        /// The new employee is added at the next Save, once its key is set.
        /// </summary>
        public Employee CreateEmployee()
        {
            var employee = new Employee();
            _created.Add(employee);
            return employee;
        }

        /// <summary>
        /// Only marks the account for removal; nothing is written until Save.
        /// </summary>
        public void DeleteUserAccount(UserAccount userAccount)
        {
            _context.UserAccounts.Remove(userAccount);
        }

        public void DeleteUserRole(UserRole userRole)
        {
            _context.UserRoles.Remove(userRole);
        }

        public void Save()
        {
            _context.Employees.AddRange(_created);
            _created.Clear();
            _context.SaveChanges();
        }

        public void Dispose()
        {
            _context.Dispose();
        }

        #endregion
    }
}
