/*
 * Contract for the prayer time table: lookup by key, a list of every entry as index view models,
 * and a separate farz list of the same view-model type.
 */
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALLETIXContracts
{
    public interface IPrayerTimeTableRepository : IRepository<PrayerTimeTable>
    {
        PrayerTimeTable GetPrayerTimeTableById(int id);
        Task<List<PrayerTimeTableIndexVM>> GetPrayerTimeTableIndexVMList();
        Task<List<PrayerTimeTableIndexVM>> GetFarzPrayerTimeTableIndexVMList();
    }
}
