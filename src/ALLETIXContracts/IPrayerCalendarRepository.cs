/*
 * Contract for daily prayer-calendar rows: lookup by key; lists filtered by month and day number
 * in three shapes (start times only, jamat times only, or both); and a parameterless Ramadan list,
 * which the calendar tests expect to return every live row when no Ramadan range is stored.
 */
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALLETIXContracts
{
    public interface IPrayerCalendarRepository : IRepository<PrayerCalendar>
    {
        PrayerCalendar GetPrayerCalendarById(int id);
        Task<List<StartTimeVM>> GetStartPrayerCalendarIndexVMList(int Month, int Day);
        Task<List<PrayerCalendarIndexVM>> GetPrayerCalendarIndexVMList(int Month, int Day);
        Task<List<JamatTimeVM>> GetJamatPrayerCalendarIndexVMList(int Month, int Day);
        Task<List<PrayerCalendarIndexVM>> GetRamadanPrayerCalendarIndexVMList();
    }
}
