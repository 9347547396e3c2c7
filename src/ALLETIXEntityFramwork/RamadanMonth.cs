using System.ComponentModel.DataAnnotations;

namespace ALLETIXEntityFramwork
{
    /// <summary>
    /// Stored Ramadan range as start and end day and month numbers. The end month can differ from
    /// the start month, as in the test range 30/3 to 1/4.
    /// </summary>
    public class RamadanMonth
    {
        [Key]
        public int RamadanId { get; set; }
        public int? RamadanStartDay { get; set; }
        public int? RamadanStartMonth { get; set; }
        public int? RamadanEndDay { get; set; }
        public int? RamadanEndMonth { get; set; }
    }
}
