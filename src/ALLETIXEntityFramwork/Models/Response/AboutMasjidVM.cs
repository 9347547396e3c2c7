/*
 * View-model copy of AboutMasjid with the same two fields.
 */
namespace ALLETIXEntityFramwork.Models.Response
{
    public class AboutMasjidVM
    {
        public int AboutUsId { get; set; }
        public string AboutUs { get; set; }
    }
}
