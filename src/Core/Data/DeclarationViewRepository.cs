/*
 * Reads rows of the declaration view through its own database context, filtered and optionally
 * ordered, and releases the context on Dispose.
 */
using System;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;
using Velvator.Model;

namespace Velvator.Data
{
    public class DeclarationViewRepository : IDisposable
    {
        readonly VelvatorContext _context = new VelvatorContext();

        #region Methods

        public IList GetDeclarations(Expression<Func<vDeclaration, bool>> filter, Func<IQueryable<vDeclaration>, IOrderedQueryable<vDeclaration>> orderBy)
        {
            IQueryable<vDeclaration> query = _context.vDeclarations.Where(filter);
            // With no ordering, rows come back in whatever order the database returns them.
            if (orderBy != null)
            {
                query = orderBy(query);
            }

            return query.ToList();
        }

        public void Dispose()
        {
            _context.Dispose();
        }

        #endregion
    }
}
