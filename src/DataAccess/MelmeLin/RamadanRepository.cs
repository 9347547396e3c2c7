/*
 * Reads the stored Ramadan start and end dates, either as one row by id or as every row mapped to
 * a view model with the highest id first.
 */
using ALLETIXContracts;
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models.Request;
using ALLETIXEntityFramwork.Models.Response;
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;

namespace MelmeLin
{
    public class RamadanRepository : Repository<RamadanMonth>, IRamadanRepository
    {
        private ALLETIXEntities _context;

        public RamadanRepository(ALLETIXEntities context) : base(context)
        {
            this._context = context;
        }

        public RamadanMonth GetRamadanDatesById(int id)
        {
            // Unlike the other repositories, no IsDeleted filter is applied here. Returns null for
            // an unknown id; otherwise the row comes back untracked.
            return _context.RamadanMonths.AsNoTracking().Where(c => c.RamadanId == id).AsQueryable().FirstOrDefault();
        }

        public async Task<List<RamadanDatesVM>> GetRamadanDatesVM()
        {
            // Here Task.Run does execute the query: all rows are loaded first and then projected
            // in memory, so a null date field makes .Value throw. OrderByDescending returns ids 1,
            // 2, 3 as 3, 2, 1.
            var RamadanMonthsList = await Task.Run(() => _context.RamadanMonths.AsQueryable().ToList());

            var List = RamadanMonthsList.Select(p => new RamadanDatesVM
                {
                    RamadanId = p.RamadanId,
                    RamadanStartDay = p.RamadanStartDay.Value,
                    RamadanStartMonth = p.RamadanStartMonth.Value,
                    RamadanEndDay = p.RamadanEndDay.Value,
                    RamadanEndMonth = p.RamadanEndMonth.Value,
                }).ToList().OrderByDescending(c => c.RamadanId);

            return List.ToList();
        }
    }
}
