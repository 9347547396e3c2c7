/*
 * Stored month name in one language. MonthNo is the month's number, and the same number repeats
 * across LanguageId values.
 */
namespace ALLETIXEntityFramwork
{
    public class Month
    {
        public long MonthId { get; set; }
        public int? MonthNo { get; set; }
        public string MonthName { get; set; }
        public int? LanguageId { get; set; }
        public int? IsDeleted { get; set; }
    }
}
