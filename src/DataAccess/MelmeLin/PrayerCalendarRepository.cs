/*
 * Reads the prayer calendar, either as one entity by id or as lists of view models for a month, a
 * day or the stored Ramadan span. Each list method starts from rows whose IsDeleted is 0 and
 * narrows them by month and day number through the Month and Day navigations when those arguments
 * are given. It then projects the rows in the database and sorts the fetched list in memory by
 * month and then day. The Ramadan method first reads a RamadanMonths row and builds its date
 * filter from that row's start and end. Writes go through the inherited generic repository, which
 * shares this context.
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
    public class PrayerCalendarRepository : Repository<PrayerCalendar>, IPrayerCalendarRepository
    {
        /// <summary>
        /// Same context instance the base class keeps in its context property; held here for typed
        /// access to PrayerCalendars and RamadanMonths.
        /// </summary>
        private ALLETIXEntities _context;

        public PrayerCalendarRepository(ALLETIXEntities context) : base(context)
        {
            this._context = context;
        }

        /// <summary>
        /// Returns null when no row has this id or the row is soft-deleted. The entity comes back
        /// untracked, so edits to it are written only after it is passed to Update and then Save is
        /// called.
        /// </summary>
        public PrayerCalendar GetPrayerCalendarById(int id)
        {
            return _context.PrayerCalendars.Where(c => c.IsDeleted == 0 && c.PrayerId == id).AsNoTracking().AsQueryable().FirstOrDefault();
        }

        public async Task<List<StartTimeVM>> GetStartPrayerCalendarIndexVMList(int Month, int Day)
        {
            // Task.Run only composes the query here; nothing reaches the database until ToList
            // below. A Month or Day of 0 or less leaves that filter off, so (0, 0) returns every
            // non-deleted day.
            var query = await Task.Run(() => _context.PrayerCalendars.Where(c => c.IsDeleted == 0).AsQueryable());

            if (Month > 0)
            {
                // The comparison goes through the Month navigation, so a row with no related month
                // never matches once a month is given.
                query = query.Where(c => c.Month.MonthNo == Month);
            }

            if (Day > 0)
            {
                query = query.Where(c => c.Day.DayNo == Day);
            }
            
            // The projection runs in the database at ToList, and the ordering after it runs in
            // memory. Example: Month 3 and Day 0 yield every non-deleted row of month 3 in day
            // order 1, 2, 3 and so on. IsDeleted, DayNo and MonthNo are read with .Value, so these
            // columns are expected to be set.
            var List = query.Select(p => new StartTimeVM
                           {
                               PrayerId = p.PrayerId,
                               IsDeleted = p.IsDeleted.Value,
                               Sunrise = p.Sunrise,
                               AsarStartTime = p.AsarStartTime,
                               ZuharStartTime = p.ZuharStartTime,
                               DahwaeKubra = p.DahwaeKubra,
                               FazarStartTime = p.FazarStartTime,
                               IshaStartTime = p.IshaStartTime,
                               Jumma1 = p.Jumma1,
                               Jumma2 = p.Jumma2,
                               MaghribStartTime = p.MaghribStartTime,
                               DayNo = p.Day.DayNo.Value,
                               MonthNo = p.Month.MonthNo.Value,
                               MonthName = p.Month.MonthName,
                           }).ToList().OrderBy(c => c.MonthNo).ThenBy(c => c.DayNo);

            return List.ToList();
        }

        /// <summary>
        /// Uses the same filters and ordering as the start-time list, but each view model carries
        /// both the start times and the jamat times of the day.
        /// </summary>
        public async Task<List<PrayerCalendarIndexVM>> GetPrayerCalendarIndexVMList(int Month, int Day)
        {
            var query = await Task.Run(() => _context.PrayerCalendars.Where(c => c.IsDeleted == 0).AsQueryable());

            if (Month > 0)
            {
                query = query.Where(c => c.Month.MonthNo == Month);
            }

            if (Day > 0)
            {
                query = query.Where(c => c.Day.DayNo == Day);
            }

            var List = query.Select(p => new PrayerCalendarIndexVM
                           {
                               PrayerId = p.PrayerId,
                               IsDeleted = p.IsDeleted.Value,
                               Sunrise = p.Sunrise,
                               AsarStartTime = p.AsarStartTime,
                               ZuharStartTime = p.ZuharStartTime,
                               DahwaeKubra = p.DahwaeKubra,
                               FazarStartTime = p.FazarStartTime,
                               IshaStartTime = p.IshaStartTime,
                               Jumma1 = p.Jumma1,
                               Jumma2 = p.Jumma2,
                               MaghribStartTime = p.MaghribStartTime,
                               AsarJamatTime = p.AsarJamatTime,
                               FazarJamatTime = p.FazarJamatTime,
                               ZuharJamatTime = p.ZuharJamatTime,
                               IshaJamatTime = p.IshaJamatTime,
                               MaghribJamatTime = p.MaghribJamatTime,
                               DayNo = p.Day.DayNo.Value,
                               MonthNo = p.Month.MonthNo.Value,
                               MonthName = p.Month.MonthName,
                           }).ToList().OrderBy(c => c.MonthNo).ThenBy(c => c.DayNo);

            return List.ToList();
        }

        /// <summary>
        /// Uses the same filters and ordering again. This view drops the five start times and keeps
        /// Sunrise, DahwaeKubra, the two Jumma fields and the five jamat times.
        /// </summary>
        public async Task<List<JamatTimeVM>> GetJamatPrayerCalendarIndexVMList(int Month, int Day)
        {
            var query = await Task.Run(() => _context.PrayerCalendars.Where(c => c.IsDeleted == 0).AsQueryable());

            if (Month > 0)
            {
                query = query.Where(c => c.Month.MonthNo == Month);
            }

            if (Day > 0)
            {
                query = query.Where(c => c.Day.DayNo == Day);
            }

            var List = query.Select(p => new JamatTimeVM
                           {
                               PrayerId = p.PrayerId,
                               IsDeleted = p.IsDeleted.Value,
                               Sunrise = p.Sunrise,
                               DahwaeKubra = p.DahwaeKubra,
                               Jumma1 = p.Jumma1,
                               Jumma2 = p.Jumma2,
                               AsarJamatTime = p.AsarJamatTime,
                               FazarJamatTime = p.FazarJamatTime,
                               ZuharJamatTime = p.ZuharJamatTime,
                               IshaJamatTime = p.IshaJamatTime,
                               MaghribJamatTime = p.MaghribJamatTime,
                               DayNo = p.Day.DayNo.Value,
                               MonthNo = p.Month.MonthNo.Value,
                               MonthName = p.Month.MonthName,
                           }).ToList().OrderBy(c => c.MonthNo).ThenBy(c => c.DayNo);

            return List.ToList();
        }

        /// <summary>
        /// Returns the calendar days from the stored Ramadan start date to its end date, with start
        /// and jamat times. When no RamadanMonths row exists, the whole non-deleted calendar is
        /// returned unfiltered.
        /// </summary>
        public async Task<List<PrayerCalendarIndexVM>> GetRamadanPrayerCalendarIndexVMList()
        {
            // These four stay 0 when no Ramadan row is found, and a StartMonth of 0 switches the
            // date filter below off.
            int StartMonth = 0;
            int StartDay = 0;
            int EndMonth = 0;
            int EndDay = 0;

            // Takes the first RamadanMonths row. Its four date fields are read with .Value, so a
            // row with any of them null throws InvalidOperationException.
            var ramadanMonth = await Task.Run(() => _context.RamadanMonths.FirstOrDefault());

            if (ramadanMonth != null)
            {
                StartMonth = ramadanMonth.RamadanStartMonth.Value;
                StartDay = ramadanMonth.RamadanStartDay.Value;
                EndMonth = ramadanMonth.RamadanEndMonth.Value;
                EndDay = ramadanMonth.RamadanEndDay.Value;
            }

            var query = await Task.Run(() => _context.PrayerCalendars.Where(c => c.IsDeleted == 0).AsQueryable());

            if (StartMonth > 0)
            {
                // Keeps days on or after StartDay in StartMonth, plus days on or before EndDay in
                // EndMonth. Example: a start of 3/11 and an end of 4/9 give days 11 to 31 of month
                // 3 and days 1 to 9 of month 4, as far as those rows exist. Months strictly
                // between the two are not matched, and only StartMonth is tested for 0.
                query = query.Where(c => (((c.Month.MonthNo == StartMonth) && c.Day.DayNo >= StartDay) || ((c.Month.MonthNo == EndMonth) && c.Day.DayNo <= EndDay)));
            }

            // The projection and the month-then-day ordering match the other list methods, so
            // callers get the same PrayerCalendarIndexVM shape.
            var List = query.Select(p => new PrayerCalendarIndexVM
                           {
                               PrayerId = p.PrayerId,
                               IsDeleted = p.IsDeleted.Value,
                               Sunrise = p.Sunrise,
                               AsarStartTime = p.AsarStartTime,
                               ZuharStartTime = p.ZuharStartTime,
                               DahwaeKubra = p.DahwaeKubra,
                               FazarStartTime = p.FazarStartTime,
                               IshaStartTime = p.IshaStartTime,
                               Jumma1 = p.Jumma1,
                               Jumma2 = p.Jumma2,
                               MaghribStartTime = p.MaghribStartTime,
                               AsarJamatTime = p.AsarJamatTime,
                               FazarJamatTime = p.FazarJamatTime,
                               ZuharJamatTime = p.ZuharJamatTime,
                               IshaJamatTime = p.IshaJamatTime,
                               MaghribJamatTime = p.MaghribJamatTime,
                               DayNo = p.Day.DayNo.Value,
                               MonthNo = p.Month.MonthNo.Value,
                               MonthName = p.Month.MonthName,
                           }).ToList().OrderBy(c => c.MonthNo).ThenBy(c => c.DayNo);

            return List.ToList();
        }

    }
}
