/*
 * Stored video with title, link, thumbnail, description, date, type, sequence number and language.
 * IsActive and IsDeleted are int flags, and the tests expect lists to hold only active,
 * not-deleted videos of the requested type.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ALLETIXEntityFramwork
{
    public class YouTubeVideo
    {
        [Key]
        public long VideoId { get; set; }
        public string VideoTitle { get; set; }
        public string VideoDescription { get; set; }
        public string VideoLink { get; set; }
        public string VideoThumbnail { get; set; }
        public DateTime? VideoDate { get; set; }
        public int? VideoType { get; set; }
        public int? VideoNumber { get; set; }
        public int? LanguageId { get; set; }
        public int? IsActive { get; set; }
        public int? IsDeleted { get; set; }
    }
}
