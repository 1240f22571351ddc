using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Velvator.Model;

namespace Velvator.Data
{
    /// <summary>
    /// A declaration with an Error row in LPSLogs is in none of the id lists until that row is
    /// deleted; it is then retried at the step that failed.
    /// </summary>
    public class DeclarationRepository : IDisposable
    {
        readonly VelvatorContext _context = new VelvatorContext();

        #region Methods

        public Declaration GetDeclarationFull(int did)
        {
            return _context.Declarations.Include(d => d.DeclGoodsItems).Include(d => d.DeclGuarantees).Single(d => d.DID == did);
        }

        /// <summary>
        /// Status 012, no log row at all.
        /// </summary>
        public List<int> GetLPS012DeclarationIDs()
        {
            return GetUnloggedDeclarationIDs("012");
        }

        /// <summary>
        /// Status 029, no log row at all.
        /// </summary>
        public List<int> GetLPS029DeclarationIDs()
        {
            return GetUnloggedDeclarationIDs("029");
        }

        /// <summary>
        /// Status 029, a Sent row and no Error row.
        /// </summary>
        public List<int> GetLPS029ActivationDeclarationIDs()
        {
            return GetLoggedDeclarationIDs("029", (int)LPSStatus.Sent);
        }

        /// <summary>
        /// Status 045, an ActivationSent row and no Error row.
        /// </summary>
        public List<int> GetLPS045DeclarationIDs()
        {
            return GetLoggedDeclarationIDs("045", (int)LPSStatus.ActivationSent);
        }

        public void InsertLPSLogID(int did, int status, string error)
        {
            _context.LPSLogs.Add(new LPSLog { DID = did, LPSStatus = status, ErrorMessage = error });
            _context.SaveChanges();
        }

        /// <summary>
        /// Sets the status of the declaration's row that is not an Error row.
        /// </summary>
        public void SetStatusLPSLogID(int did, int status)
        {
            var log = _context.LPSLogs.First(l => l.DID == did && l.LPSStatus != (int)LPSStatus.Error);
            log.LPSStatus = status;
            _context.SaveChanges();
        }

        List<int> GetUnloggedDeclarationIDs(string status)
        {
            return _context.Declarations
                .Where(d => d.Status == status && !_context.LPSLogs.Any(l => l.DID == d.DID))
                .Select(d => d.DID)
                .ToList();
        }

        List<int> GetLoggedDeclarationIDs(string status, int lpsStatus)
        {
            return _context.Declarations
                .Where(d => d.Status == status
                    && _context.LPSLogs.Any(l => l.DID == d.DID && l.LPSStatus == lpsStatus)
                    && !_context.LPSLogs.Any(l => l.DID == d.DID && l.LPSStatus == (int)LPSStatus.Error))
                .Select(d => d.DID)
                .ToList();
        }

        public void Dispose()
        {
            _context.Dispose();
        }

        #endregion
    }
}
