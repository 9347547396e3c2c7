/*
 * Stored about-us text keyed by AboutUsId, which the tests see assigned in insert order starting
 * at 1.
 */
using System.ComponentModel.DataAnnotations;

namespace ALLETIXEntityFramwork
{
    public class AboutMasjid
    {
        [Key]
        public int AboutUsId { get; set; }
        public string AboutUs { get; set; }
    }
}
