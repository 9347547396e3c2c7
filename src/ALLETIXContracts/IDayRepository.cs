/*
 * Contract for day rows: async lookup by long key and, for one language, a list of id and name
 * pairs for dropdowns.
 */
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALLETIXContracts
{
    public interface IDayRepository : IRepository<WeekDay>
    {
        Task<WeekDay> GetDayById(long id);
        Task<List<WeekDayDropdown>> GetDayDropdown(int LanguageId);
    }
}
