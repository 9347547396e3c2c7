/*
 * Reads month rows that are not soft-deleted. One method fetches a month by id, and the other
 * builds a per-language dropdown ordered by month number, with ids as strings.
 */
using ALLETIXContracts;
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;

namespace MelmeLin
{
    public class MonthRepository : Repository<Month>, IMonthRepository
    {
        private ALLETIXEntities _context;
        public MonthRepository(ALLETIXEntities context) : base(context)
        {
            _context = context;
        }
        /// <summary>
        /// Returns null when no live row has the id. The entity is untracked.
        /// </summary>
        public async Task<Month> GetMonthById(long id)
        {
            return await Task.Run(() => _context.Months.AsNoTracking().Where(c => c.IsDeleted == 0 && c.MonthId == id).AsQueryable().FirstOrDefault());
        }
        /// <summary>
        /// Only rows for the given LanguageId are kept. The later OrderBy supersedes the earlier
        /// one, so MonthNo alone sets the order. A MonthId of 12 becomes "12".
        /// </summary>
        public async Task<List<MonthDropdown>> GetMonthDropdown(int LanguageId)
        {
            return (await Task.Run(() => _context.Months
                .AsNoTracking()
                .Where(c => c.IsDeleted == 0 && c.LanguageId == LanguageId).AsQueryable()
                .OrderBy(c => c.LanguageId)
                .OrderBy(c => c.MonthNo)
                .Select(p => new MonthDropdown
                {
                    MonthId = p.MonthId.ToString(),
                    MonthName = p.MonthName,
                }))).ToList();
        }
    }
}
