/*
 * Masjid as returned in lists, field for field the same as the entity. The one difference is
 * IsDeleted, a non-nullable int here, so a null stored value needs a conversion when it is mapped.
 */
namespace ALLETIXEntityFramwork.Models.Response
{
    public class MasjidVM
    {
        public int MasjidId { get; set; }
        public string MasjidAddress { get; set; }
        public string MasjidEircode { get; set; }
        public string MasjidName { get; set; }
        public string BankName { get; set; }
        public string BankAddress { get; set; }
        public string MasjidHandlingPerson { get; set; }
        public string MasjidHandlingContactNo { get; set; }
        public string AccountTitle { get; set; }
        public string RegisteredCharityNo { get; set; }
        public string IBAN { get; set; }
        public string BIC { get; set; }
        public string Quote { get; set; }
        public string GoogleMap { get; set; }
        public int IsDeleted { get; set; }
    }
}
