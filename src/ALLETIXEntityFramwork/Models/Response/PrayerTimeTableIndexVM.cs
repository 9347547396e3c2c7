/*
 * Time-table entry as listed: PrayerType holds the type's name as a string and PrayerTypeId its
 * numeric id, where the entity has a navigation object.
 */
namespace ALLETIXEntityFramwork.Models.Response
{
    public class PrayerTimeTableIndexVM
    {
        public int PrayerTimeId { get; set; }
        public string PrayerName { get; set; }
        public string PrayerTime { get; set; }
        public int PrayerPriorityNo { get; set; }
        public int IsActive { get; set; }
        public int IsDeleted { get; set; }
        public string PrayerType { get; set; }
        public int PrayerTypeId { get; set; }
    }
}
