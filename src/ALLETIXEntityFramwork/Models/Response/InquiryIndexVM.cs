/*
 * Inquiry as returned in the index list. It renames Email to EmailAddress and turns HasRead into a
 * plain bool, so the entity's nullable value needs a conversion when it is mapped.
 */
using System;

namespace ALLETIXEntityFramwork.Models.Response
{
    public class InquiryIndexVM
    {
        public int InquiryId { get; set; }
        public string Subject { get; set; }
        public DateTime? InquiryDate { get; set; }
        public string PersonName { get; set; }
        public string ContactNumber { get; set; }
        public string EmailAddress { get; set; }
        public bool HasRead { get; set; }
        public string InquiryMessage { get; set; }
    }
}
