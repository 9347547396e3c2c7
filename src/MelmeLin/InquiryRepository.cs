/*
 * Reads inquiries not marked deleted. A lookup by id returns one untracked entity, and a list
 * method projects every remaining inquiry into InquiryIndexVM rows for an index view, highest id
 * first.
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
    public class InquiryRepository : Repository<Inquiry>, IInquiryRepository
    {
        private ALLETIXEntities _context;
        public InquiryRepository(ALLETIXEntities context) : base(context)
        {
            _context = context;
        }
        /// <summary>
        /// Returns null when the id is unknown or the inquiry has IsDeleted set to a non-zero
        /// value.
        /// </summary>
        public Inquiry GetInquiryById(int id)
        {
            return _context.Inquiries.AsNoTracking().Where(c => c.IsDeleted == 0 && c.InquiryId == id).AsQueryable().FirstOrDefault();
        }
        /// <summary>
        /// Task.Run only composes the projection, which maps Email to EmailAddress. The first
        /// ToList fetches the rows, and sorting by descending InquiryId happens in memory.
        /// </summary>
        public async Task<List<InquiryIndexVM>> GetInquiryIndexVMList()
        {
            return (await Task.Run(() => _context.Inquiries
                .Where(c => c.IsDeleted == 0)
                .AsQueryable()
                .Select(p => new InquiryIndexVM
                {
                    InquiryId = p.InquiryId,
                    Subject = p.Subject,
                    InquiryDate = p.InquiryDate,
                    PersonName = p.PersonName,
                    ContactNumber = p.ContactNumber,
                    EmailAddress = p.Email,
                    HasRead = p.HasRead.Value,
                    InquiryMessage = p.InquiryMessage
                })
                )).ToList().OrderByDescending(c => c.InquiryId).ToList();
        }
    }
}
