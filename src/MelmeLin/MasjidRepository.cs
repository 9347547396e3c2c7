/*
 * Reads masjid records that are not soft-deleted. A lookup by id returns one untracked entity, and
 * a list method copies each remaining row's address, contact, bank and map fields into MasjidVM,
 * highest MasjidId first.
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
    public class MasjidRepository : Repository<Masjid>, IMasjidRepository
    {
        private ALLETIXEntities _context;
        public MasjidRepository(ALLETIXEntities context) : base(context)
        {
            _context = context;
        }
        /// <summary>
        /// Null comes back both for an unknown id and for a row whose IsDeleted is not zero.
        /// </summary>
        public Masjid GetMasjidById(int id)
        {
            return _context.Masjids.AsNoTracking().Where(c => c.IsDeleted == 0 && c.MasjidId == id).AsQueryable().FirstOrDefault();
        }
        /// <summary>
        /// The first ToList executes the query built inside Task.Run, and ordering then happens in
        /// memory. Because of the filter, every projected IsDeleted holds 0.
        /// </summary>
        public async Task<List<MasjidVM>> GetMasjidVM()
        {
            return (await Task.Run(() => _context.Masjids.Where(c => c.IsDeleted == 0)
                .AsQueryable()
                .Select(p => new MasjidVM
                {
                    MasjidId = p.MasjidId,
                    MasjidAddress = p.MasjidAddress,
                    MasjidEircode = p.MasjidEircode,
                    MasjidName = p.MasjidName,
                    BankName = p.BankName,
                    BankAddress = p.BankAddress,
                    MasjidHandlingPerson = p.MasjidHandlingPerson,
                    MasjidHandlingContactNo = p.MasjidHandlingContactNo,
                    AccountTitle = p.AccountTitle,
                    RegisteredCharityNo = p.RegisteredCharityNo,
                    IBAN = p.IBAN,
                    BIC = p.BIC,
                    Quote = p.Quote,
                    GoogleMap = p.GoogleMap,
                    IsDeleted = p.IsDeleted.Value,
                }))).ToList().OrderByDescending(c => c.MasjidId).ToList();
        }
    }
}
