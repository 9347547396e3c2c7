/*
 * Contract for masjid details: synchronous lookup by key and a list of view models with name,
 * address and bank fields.
 */
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALLETIXContracts
{
    public interface IMasjidRepository : IRepository<Masjid>
    {
        Masjid GetMasjidById(int id);
        Task<List<MasjidVM>> GetMasjidVM();
    }
}
