/*
 * Reads the prayer time table, either as one non-deleted entry by id or as lists of entries
 * projected with their prayer type name. Each list is filtered in the database and sorted in
 * memory by priority number after ToList. Writes come from the inherited generic repository.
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
    public class PrayerTimeTableRepository : Repository<PrayerTimeTable>, IPrayerTimeTableRepository
    {
        private ALLETIXEntities _context;

        public PrayerTimeTableRepository(ALLETIXEntities context) : base(context)
        {
            this._context = context;
        }

        /// <summary>
        /// Returns null when the id is missing or the row is soft-deleted. The entity is returned
        /// untracked, so pass it to Update before Save to persist changes.
        /// </summary>
        public PrayerTimeTable GetPrayerTimeTableById(int id)
        {
            return _context.PrayerTimeTables.Where(c => c.IsDeleted == 0 && c.PrayerTimeId == id).AsNoTracking().AsQueryable().FirstOrDefault();
        }

        public async Task<List<PrayerTimeTableIndexVM>> GetPrayerTimeTableIndexVMList()
        {
            var query = await Task.Run(() => _context.PrayerTimeTables.Where(c => c.IsDeleted == 0).AsQueryable());

            // PrayerType is filled from the PrayerType navigation's name. The OrderBy runs in
            // memory after the fetch and is stable, so entries with equal priority numbers keep
            // the order the database returned.
            var List = query.Select(p => new PrayerTimeTableIndexVM
            {
                PrayerTimeId = p.PrayerTimeId,
                PrayerName = p.PrayerName,
                PrayerTime = p.PrayerTime,
                PrayerPriorityNo = p.PrayerPriorityNo.Value,
                IsActive = p.IsActive.Value,
                IsDeleted = p.IsDeleted.Value,
                PrayerType = p.PrayerType.PrayerTypeName,
                PrayerTypeId=p.PrayerTypeId.Value,
            }).ToList().OrderBy(c => c.PrayerPriorityNo);

            return List.ToList();
        }

        public async Task<List<PrayerTimeTableIndexVM>> GetFarzPrayerTimeTableIndexVMList()
        {
            // Narrower than the full list: besides excluding deleted rows, it keeps only rows with
            // IsActive equal to 1 and PrayerTypeId equal to 1.
            var query = await Task.Run(() => _context.PrayerTimeTables.Where(c => c.IsDeleted == 0 && c.IsActive==1 && c.PrayerTypeId==1).AsQueryable());

            var List = query.Select(p => new PrayerTimeTableIndexVM
            {
                PrayerTimeId = p.PrayerTimeId,
                PrayerName = p.PrayerName,
                PrayerTime = p.PrayerTime,
                PrayerPriorityNo = p.PrayerPriorityNo.Value,
                IsActive = p.IsActive.Value,
                IsDeleted = p.IsDeleted.Value,
                PrayerType = p.PrayerType.PrayerTypeName,
                PrayerTypeId = p.PrayerTypeId.Value,
            }).ToList().OrderBy(c => c.PrayerPriorityNo);

            return List.ToList();
        }
    }
}
