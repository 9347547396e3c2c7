/*
 * Contract for month rows: async lookup by long key and, for one language, a list of id and name
 * pairs for dropdowns.
 */
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALLETIXContracts
{
    public interface IMonthRepository : IRepository<Month>
    {
        Task<Month> GetMonthById(long id);
        Task<List<MonthDropdown>> GetMonthDropdown(int LanguageId);
    }
}
