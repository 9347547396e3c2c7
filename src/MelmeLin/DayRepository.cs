/*
 * Reads week-day rows that are not soft-deleted (IsDeleted == 0). One method fetches a day by id,
 * and the other builds a per-language dropdown list ordered by day number, with ids turned into
 * strings.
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
    public class DayRepository : Repository<WeekDay>, IDayRepository
    {
        private ALLETIXEntities _context;
        public DayRepository(ALLETIXEntities context) : base(context)
        {
            _context = context;
        }
        /// <summary>
        /// The query runs inside Task.Run and returns null if the id is missing or the row is
        /// deleted.
        /// </summary>
        public async Task<WeekDay> GetDayById(long id)
        {
            return await Task.Run(() => _context.WeekDays.AsNoTracking().Where(c => c.IsDeleted == 0 && c.DayId == id).AsQueryable().FirstOrDefault());
        }
        /// <summary>
        /// The second OrderBy replaces the first, so the list is ordered by DayNo only. A DayId of
        /// 3 becomes the value "3".
        /// </summary>
        public async Task<List<WeekDayDropdown>> GetDayDropdown(int LanguageId)
        {
            return (await Task.Run(() => _context.WeekDays
                .AsNoTracking()
                .Where(c => c.IsDeleted == 0 && c.LanguageId == LanguageId).AsQueryable()
                .OrderBy(c => c.LanguageId)
                .OrderBy(c => c.DayNo)
                .Select(p => new WeekDayDropdown
                {
                    DayId = p.DayId.ToString(),
                    DayName = p.DayName,
                }))).ToList();
        }
    }
}
