using System;

namespace ALLETIXEntityFramwork.Models.Response
{
    /// <summary>
    /// Video as listed, with the entity's nullable date and int fields made non-nullable, so
    /// missing values need converting when mapped. The tests expect lists ordered by VideoNumber,
    /// with VideoType as the field the list argument selects.
    /// </summary>
    public class YouTubeVideoVM
    {
        public long VideoId { get; set; }
        public DateTime VideoDate { get; set; }
        public int VideoType { get; set; }
        public int IsActive { get; set; }
        public int IsDeleted { get; set; }
        public int LanguageId { get; set; }
        public string VideoDescription { get; set; }
        public string VideoLink { get; set; }
        public string VideoThumbnail { get; set; }
        public string VideoTitle { get; set; }
        public int VideoNumber { get; set; }
    }
}
