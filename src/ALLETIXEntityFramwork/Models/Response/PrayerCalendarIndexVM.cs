/*
 * Flattened calendar day carrying both start and jamat times, Sunrise, DahwaeKubra and the two
 * Jumma values. DayNo, MonthNo and MonthName are plain values here, while PrayerCalendar reaches
 * them through its Day and Month navigations. Its ints are non-nullable, so nulls in the entity
 * need converting. Program prints this shape, and the tests expect rows in month-then-day order.
 */
namespace ALLETIXEntityFramwork.Models.Response
{
    public class PrayerCalendarIndexVM
    {
        public int PrayerId { get; set; }
        public int IsDeleted { get; set; }
        public string Sunrise { get; set; }
        public string AsarStartTime { get; set; }
        public string ZuharStartTime { get; set; }
        public string DahwaeKubra { get; set; }
        public string FazarStartTime { get; set; }
        public string IshaStartTime { get; set; }
        public string Jumma1 { get; set; }
        public string Jumma2 { get; set; }
        public string MaghribStartTime { get; set; }
        public string AsarJamatTime { get; set; }
        public string FazarJamatTime { get; set; }
        public string ZuharJamatTime { get; set; }
        public string IshaJamatTime { get; set; }
        public string MaghribJamatTime { get; set; }
        public int DayNo { get; set; }
        public int MonthNo { get; set; }
        public string MonthName { get; set; }
    }
}
