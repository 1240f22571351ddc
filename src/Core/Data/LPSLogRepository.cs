/*
 * Exposes the LPS log rows for querying and deletes single rows, all through one database context
 * that is released on Dispose.
 */
using System;
using System.Linq;
using Velvator.Model;

namespace Velvator.Data
{
    public class LPSLogRepository : IDisposable
    {
        readonly VelvatorContext _context = new VelvatorContext();

        #region Properties

        /// <summary>
        /// Returns the live set, so a query runs only when enumerated and reads through this
        /// repository's context.
        /// </summary>
        public IQueryable<LPSLog> All
        {
            get
            {
                return _context.LPSLogs;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Deletes the log row and saves at once.
        /// </summary>
        public void DeleteLog(LPSLog log)
        {
            _context.LPSLogs.Remove(log);
            _context.SaveChanges();
        }

        public void Dispose()
        {
            _context.Dispose();
        }

        #endregion
    }
}
