/*
 * Contract for about-us text: lookup by integer key and a list of view models, on top of the
 * generic operations.
 */
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALLETIXContracts
{
    public interface IAboutUsRepository : IRepository<AboutMasjid>
    {
        AboutMasjid GetAboutUsById(int id);
        Task<List<AboutMasjidVM>> GetAboutUsVM();
    }
}
