/*
 * Contract for contact inquiries: synchronous lookup by key and a list of index view models
 * carrying the inquiry fields.
 */
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ALLETIXContracts
{
    public interface IInquiryRepository : IRepository<Inquiry>
    {
        Inquiry GetInquiryById(int id);
        Task<List<InquiryIndexVM>> GetInquiryIndexVMList();
    }
}
