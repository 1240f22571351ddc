using System;
using System.Linq;
using Velvator.Model;

namespace Velvator.Data
{
    public class BlackListRepository : IDisposable
    {
        readonly VelvatorContext _context = new VelvatorContext();

        #region Properties

        public IQueryable<BlackList> BlackLists
        {
            get
            {
                return _context.BlackLists;
            }
        }

        #endregion

        #region Methods

        public BlackList CreateBlackList()
        {
            var blackList = new BlackList();
            _context.BlackLists.Add(blackList);
            return blackList;
        }

        /// <summary>
        /// Deletes the partner and saves at once.
        /// </summary>
        public void DeleteBlackList(BlackList blackList)
        {
            _context.BlackLists.Remove(blackList);
            _context.SaveChanges();
        }

        public void Save()
        {
            _context.SaveChanges();
        }

        public void Dispose()
        {
            _context.Dispose();
        }

        #endregion
    }
}
