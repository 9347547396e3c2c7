/*
 * Contract for stored Ramadan ranges: lookup by key and a list of view models holding start and
 * end day and month numbers.
 */
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALLETIXContracts
{
    public interface IRamadanRepository : IRepository<RamadanMonth>
    {
        RamadanMonth GetRamadanDatesById(int id);
        Task<List<RamadanDatesVM>> GetRamadanDatesVM();
    }
}
