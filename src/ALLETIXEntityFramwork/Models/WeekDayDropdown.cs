/*
 * Id and name pair for a day dropdown; DayId is a string even though WeekDay's key is a long.
 */
namespace ALLETIXEntityFramwork.Models
{
    public class WeekDayDropdown
    {
        public string DayId { get; set; }
        public string DayName { get; set; }
    }
}
