/*
 * Reads about-us entries. A lookup by id returns one untracked entity, and a list method projects
 * every row into AboutMasjidVM with the newest id first.
 */
using ALLETIXContracts;
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models.Response;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading.Tasks;

namespace MelmeLin
{
    public class AboutUsRepository : Repository<AboutMasjid>, IAboutUsRepository
    {
        private ALLETIXEntities _context;
        public AboutUsRepository(ALLETIXEntities context) : base(context)
        {
            _context = context;
        }
        /// <summary>
        /// Yields null when no row matches. The result is untracked, so edits to it are not saved
        /// unless it is attached again.
        /// </summary>
        public AboutMasjid GetAboutUsById(int id)
        {
            return _context.AboutMasjids.AsNoTracking().Where(c => c.AboutUsId == id).AsQueryable().FirstOrDefault();
        }
        /// <summary>
        /// Rows are fetched by the first ToList and then sorted by descending AboutUsId in memory.
        /// </summary>
        public async Task<List<AboutMasjidVM>> GetAboutUsVM()
        {
            return (await Task.Run(() => _context.AboutMasjids.AsQueryable()
                .Select(p => new AboutMasjidVM
                {
                    AboutUsId = p.AboutUsId,
                    AboutUs = p.AboutUs,
                }))).ToList().OrderByDescending(c => c.AboutUsId).ToList();
        }
    }
}
