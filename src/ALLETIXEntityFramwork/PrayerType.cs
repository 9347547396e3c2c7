/*
 * Named category for time-table entries, keyed by PrayerTypeId; the tests use Farz and Sunnah.
 */
namespace ALLETIXEntityFramwork
{
    public class PrayerType
    {
        public int PrayerTypeId { get; set; }
        public string PrayerTypeName { get; set; }
    }
}
