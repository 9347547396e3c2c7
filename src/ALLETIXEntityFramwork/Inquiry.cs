/*
 * Stored contact inquiry, keyed by InquiryId through EF Core naming convention. HasRead and
 * IsDeleted are nullable, and the tests leave a row with IsDeleted 1 out of both the list and the
 * lookup.
 */
using System;

namespace ALLETIXEntityFramwork
{
    public class Inquiry
    {
        public int InquiryId { get; set; }
        public string Subject { get; set; }
        public string PersonName { get; set; }
        public string ContactNumber { get; set; }
        public string Email { get; set; }
        public string InquiryMessage { get; set; }
        public DateTime? InquiryDate { get; set; }
        public bool? HasRead { get; set; }
        public int? IsDeleted { get; set; }
    }
}
