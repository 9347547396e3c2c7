/*
 * Stored time-table entry with a priority number, int active and deleted flags, and an optional
 * PrayerType. PrayerTypeId is the foreign key for that navigation through EF Core naming
 * convention.
 */
using System.ComponentModel.DataAnnotations;

namespace ALLETIXEntityFramwork
{
    public class PrayerTimeTable
    {
        [Key]
        public int PrayerTimeId { get; set; }
        public string PrayerName { get; set; }
        public string PrayerTime { get; set; }
        public int? PrayerPriorityNo { get; set; }
        public int? IsActive { get; set; }
        public int? IsDeleted { get; set; }
        public int? PrayerTypeId { get; set; }
        public PrayerType PrayerType { get; set; }
    }
}
