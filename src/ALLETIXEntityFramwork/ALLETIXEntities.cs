/*
 * Entity Framework Core context with one DbSet for each stored entity. The provider and connection
 * come from the caller through the options passed to the constructor, as Program and DatabaseTest
 * do.
 */
using Microsoft.EntityFrameworkCore;

namespace ALLETIXEntityFramwork
{
    public class ALLETIXEntities : DbContext
    {
        public ALLETIXEntities(DbContextOptions<ALLETIXEntities> options) : base(options)
        {
        }

        public DbSet<AboutMasjid> AboutMasjids { get; set; }
        public DbSet<Inquiry> Inquiries { get; set; }
        public DbSet<Masjid> Masjids { get; set; }
        public DbSet<Month> Months { get; set; }
        public DbSet<PrayerCalendar> PrayerCalendars { get; set; }
        /// <summary>
        /// PrayerType has no DbSet of its own, but EF Core still maps it because it is reachable
        /// through PrayerTimeTable's PrayerType navigation.
        /// </summary>
        public DbSet<PrayerTimeTable> PrayerTimeTables { get; set; }
        public DbSet<RamadanMonth> RamadanMonths { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<WeekDay> WeekDays { get; set; }
        public DbSet<YouTubeVideo> YouTubeVideos { get; set; }
    }
}
