/*
 * Id and name pair for a month dropdown; MonthId is a string here even though Month's key is a
 * long.
 */
namespace ALLETIXEntityFramwork.Models
{
    public class MonthDropdown
    {
        public string MonthId { get; set; }
        public string MonthName { get; set; }
    }
}
