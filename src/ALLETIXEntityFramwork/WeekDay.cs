/*
 * Stored day entry for one language. The calendar tests use DayNo as a day of the month (1 to 30),
 * and the dropdown orders by it.
 */
using System.ComponentModel.DataAnnotations;

namespace ALLETIXEntityFramwork
{
    public class WeekDay
    {
        [Key]
        public long DayId { get; set; }
        public int? DayNo { get; set; }
        public string DayName { get; set; }
        public int? LanguageId { get; set; }
        public int? IsDeleted { get; set; }
    }
}
