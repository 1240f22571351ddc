using System;
using System.Collections.Generic;
using System.Linq;
using Velvator.Model;

namespace Velvator.Data
{
    public class BlackListRepository : IDisposable
    {
        readonly VelvatorContext _context = new VelvatorContext();
        readonly List<BlackList> _created = new List<BlackList>();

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

        /// <summary>
        /// The new partner is added at the next Save, once its key is set.
        /// </summary>
        public BlackList CreateBlackList()
        {
            var blackList = new BlackList();
            _created.Add(blackList);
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
            _context.BlackLists.AddRange(_created);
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
