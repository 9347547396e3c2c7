/*
 * Checks the list and lookup methods of the remaining repositories against small seeded data sets.
 * Each test seeds rows out of their expected order and adds a row flagged deleted or inactive, so
 * the assertions show both each list's sort order and which flags exclude a row. Where no key is
 * set, ids follow insert order from 1, and the id lookups rely on that.
 */
using ALLETIXEntityFramwork;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace MelmeLin.Tests
{
    public class SiteRepositoryTests : DatabaseTest
    {
        [Fact]
        public async Task PrayerTimeTableByPriorityWithTypeNameAndFarzListOfActiveFarzPrayers()
        {
            // These types are saved together with the time-table rows that reference them.
            var farz = new PrayerType { PrayerTypeId = 1, PrayerTypeName = "Farz" };
            var sunnah = new PrayerType { PrayerTypeId = 2, PrayerTypeName = "Sunnah" };
            // Local factory: the time string is built from the priority, so priority 4 gives
            // "04:00".
            PrayerTimeTable Prayer(string name, int priority, PrayerType type, int isActive, int isDeleted) =>
                new PrayerTimeTable { PrayerName = name, PrayerTime = "0" + priority + ":00", PrayerPriorityNo = priority, PrayerType = type, IsActive = isActive, IsDeleted = isDeleted };
            var repository = new PrayerTimeTableRepository(_context);
            var deleted = Prayer("Asar", 4, farz, 1, 1);
            // Inserted as Isha, Fazar, Eid, Zuhar, Asar, so the generated ids run 1 to 5 in that
            // order: Eid gets 3 and the deleted Asar gets 5.
            repository.AddRange(new[] { Prayer("Isha", 5, farz, 1, 0), Prayer("Fazar", 1, farz, 1, 0), Prayer("Eid", 3, sunnah, 1, 0), Prayer("Zuhar", 2, farz, 0, 0), deleted });
            await repository.Save();

            // The full list is ordered by priority and leaves out the deleted Asar, but keeps the
            // inactive Zuhar. PrayerType comes back as the type's name.
            Assert.Equal(new[] { "Fazar Farz 1", "Zuhar Farz 0", "Eid Sunnah 1", "Isha Farz 1" }, (await repository.GetPrayerTimeTableIndexVMList()).Select(c => $"{c.PrayerName} {c.PrayerType} {c.IsActive}"));
            // The farz list also drops the inactive Zuhar and the Sunnah Eid, leaving only active
            // rows of type id 1.
            Assert.Equal(new[] { "Fazar 01:00 1", "Isha 05:00 1" }, (await repository.GetFarzPrayerTimeTableIndexVMList()).Select(c => $"{c.PrayerName} {c.PrayerTime} {c.PrayerTypeId}"));
            Assert.Equal("Eid", repository.GetPrayerTimeTableById(3).PrayerName);
            // Deleted rows are hidden from lookup by key as well.
            Assert.Null(repository.GetPrayerTimeTableById(deleted.PrayerTimeId));
        }

        [Fact]
        public async Task RamadanDatesNewestFirstAndById()
        {
            var repository = new RamadanRepository(_context);
            repository.AddRange(new[]
            {
                new RamadanMonth { RamadanStartDay = 11, RamadanStartMonth = 3, RamadanEndDay = 9, RamadanEndMonth = 4 },
                new RamadanMonth { RamadanStartDay = 28, RamadanStartMonth = 2, RamadanEndDay = 29, RamadanEndMonth = 3 },
            });
            await repository.Save();

            // Newest first means descending RamadanId: id 2, inserted second, comes before id 1
            // even though its dates fall earlier in the year.
            Assert.Equal(new[] { "2: 28/2-29/3", "1: 11/3-9/4" }, (await repository.GetRamadanDatesVM()).Select(c => $"{c.RamadanId}: {c.RamadanStartDay}/{c.RamadanStartMonth}-{c.RamadanEndDay}/{c.RamadanEndMonth}"));
            Assert.Equal(28, repository.GetRamadanDatesById(2).RamadanStartDay);
        }

        [Fact]
        public async Task MasjidDetailsNotDeletedNewestFirst()
        {
            var repository = new MasjidRepository(_context);
            repository.AddRange(new[]
            {
                new Masjid { MasjidName = "Central", MasjidAddress = "1 Main St", BankName = "AIB", IBAN = "IE01", BIC = "AIBK", IsDeleted = 0 },
                new Masjid { MasjidName = "North", IsDeleted = 0 },
                new Masjid { MasjidName = "Old", IsDeleted = 1 },
            });
            await repository.Save();

            var list = await repository.GetMasjidVM();
            // North, inserted second, is listed first by descending id; Old is deleted and left
            // out.
            Assert.Equal(new[] { "North", "Central" }, list.Select(c => c.MasjidName));
            // Central keeps id 1, and its address and bank fields come through the mapping.
            Assert.Equal("1 1 Main St AIB IE01 AIBK", $"{list[1].MasjidId} {list[1].MasjidAddress} {list[1].BankName} {list[1].IBAN} {list[1].BIC}");
            Assert.Equal("Central", repository.GetMasjidById(1).MasjidName);
            // Id 3 is Old, which is flagged deleted, so the lookup returns null.
            Assert.Null(repository.GetMasjidById(3));
        }

        [Fact]
        public async Task AboutUsNewestFirst()
        {
            var repository = new AboutUsRepository(_context);
            repository.AddRange(new[] { new AboutMasjid { AboutUs = "Founded 1990" }, new AboutMasjid { AboutUs = "Open daily" } });
            await repository.Save();

            // AboutMasjid has no deleted flag, so both rows are listed, with the newest id first.
            Assert.Equal(new[] { "2 Open daily", "1 Founded 1990" }, (await repository.GetAboutUsVM()).Select(c => $"{c.AboutUsId} {c.AboutUs}"));
            Assert.Equal("Founded 1990", repository.GetAboutUsById(1).AboutUs);
        }

        [Fact]
        public async Task InquiriesNotDeletedNewestFirstWithEmailAddress()
        {
            var repository = new InquiryRepository(_context);
            repository.AddRange(new[]
            {
                new Inquiry { Subject = "Nikah", PersonName = "Ali", ContactNumber = "0851", Email = "ali@example.com", InquiryMessage = "When?", InquiryDate = new DateTime(2026, 3, 1), HasRead = true, IsDeleted = 0 },
                new Inquiry { Subject = "Classes", Email = "sara@example.com", HasRead = false, IsDeleted = 0 },
                new Inquiry { Subject = "Spam", HasRead = false, IsDeleted = 1 },
            });
            await repository.Save();

            var list = await repository.GetInquiryIndexVMList();
            // Descending id puts Classes (id 2) before Nikah (id 1), and Spam is deleted. Email
            // comes back as EmailAddress and HasRead as a plain bool.
            Assert.Equal(new[] { "Classes sara@example.com False", "Nikah ali@example.com True" }, list.Select(c => $"{c.Subject} {c.EmailAddress} {c.HasRead}"));
            // Confirms that the person, contact, message and date fields of the older inquiry
            // survive the round trip.
            Assert.Equal("1 Ali 0851 When? 2026-03-01", $"{list[1].InquiryId} {list[1].PersonName} {list[1].ContactNumber} {list[1].InquiryMessage} {list[1].InquiryDate:yyyy-MM-dd}");
            Assert.Equal("Classes", repository.GetInquiryById(2).Subject);
            // Id 3 is the deleted Spam row, so the lookup returns null.
            Assert.Null(repository.GetInquiryById(3));
        }

        [Fact]
        public async Task YouTubeVideosOfATypeActiveAndNotDeletedByNumber()
        {
            // Local factory: VideoDate's day of the month equals the number, so "01-02" in the
            // assertion means number 2.
            YouTubeVideo Video(string title, int type, int number, int isActive, int isDeleted) => new YouTubeVideo
            {
                VideoTitle = title, VideoLink = "https://youtu.be/" + title, VideoDate = new DateTime(2026, 1, number),
                VideoType = type, VideoNumber = number, LanguageId = 1, IsActive = isActive, IsDeleted = isDeleted,
            };
            var repository = new YouTubeVideoRepository(_context);
            var deleted = Video("Deleted", 1, 4, 1, 1);
            // Insert order gives Second id 1 and First id 2. Hidden is inactive, Deleted is
            // flagged, and Other has type 2, so the type 1 list should drop all three.
            repository.AddRange(new[] { Video("Second", 1, 2, 1, 0), Video("First", 1, 1, 1, 0), Video("Hidden", 1, 3, 0, 0), deleted, Video("Other", 2, 1, 1, 0) });
            await repository.Save();

            // The list sorts by VideoNumber, so First (number 1) comes before Second even though
            // First has the higher id.
            Assert.Equal(new[] { "First https://youtu.be/First 1 01-01", "Second https://youtu.be/Second 2 01-02" },
                (await repository.GetYouTubeVideoVMList(1)).Select(c => $"{c.VideoTitle} {c.VideoLink} {c.VideoNumber} {c.VideoDate:MM-dd}"));
            // Id 1 is Second, the first video inserted.
            Assert.Equal("Second", repository.GetYouTubeVideoById(1).VideoTitle);
            Assert.Null(repository.GetYouTubeVideoById(deleted.VideoId));
        }

        [Fact]
        public async Task DayDropdownOfALanguageByDayNumber()
        {
            var repository = new DayRepository(_context);
            repository.AddRange(new[]
            {
                new WeekDay { DayId = 1, DayNo = 2, DayName = "Monday", LanguageId = 1, IsDeleted = 0 },
                new WeekDay { DayId = 2, DayNo = 1, DayName = "Sunday", LanguageId = 1, IsDeleted = 0 },
                new WeekDay { DayId = 3, DayNo = 1, DayName = "Dimanche", LanguageId = 2, IsDeleted = 0 },
                new WeekDay { DayId = 4, DayNo = 3, DayName = "Tuesday", LanguageId = 1, IsDeleted = 1 },
            });
            await repository.Save();

            // Only language 1 is listed, the deleted Tuesday is dropped, and rows are ordered by
            // DayNo, so Sunday (id 2, DayNo 1) comes before Monday; DayId comes back as a string.
            Assert.Equal(new[] { "2 Sunday", "1 Monday" }, (await repository.GetDayDropdown(1)).Select(c => $"{c.DayId} {c.DayName}"));
            Assert.Equal("Dimanche", (await repository.GetDayById(3)).DayName);
            // Lookup by id ignores language (Dimanche is language 2) but returns null for the
            // deleted id 4.
            Assert.Null(await repository.GetDayById(4));
        }

        [Fact]
        public async Task MonthDropdownOfALanguageByMonthNumber()
        {
            var repository = new MonthRepository(_context);
            repository.AddRange(new[]
            {
                new Month { MonthId = 1, MonthNo = 2, MonthName = "February", LanguageId = 1, IsDeleted = 0 },
                new Month { MonthId = 2, MonthNo = 1, MonthName = "January", LanguageId = 1, IsDeleted = 0 },
                new Month { MonthId = 3, MonthNo = 1, MonthName = "Janvier", LanguageId = 2, IsDeleted = 0 },
                new Month { MonthId = 4, MonthNo = 3, MonthName = "March", LanguageId = 1, IsDeleted = 1 },
            });
            await repository.Save();

            // Only language 1 is listed, the deleted March is dropped, and rows are ordered by
            // MonthNo, so January (id 2) comes before February (id 1).
            Assert.Equal(new[] { "2 January", "1 February" }, (await repository.GetMonthDropdown(1)).Select(c => $"{c.MonthId} {c.MonthName}"));
            Assert.Equal("Janvier", (await repository.GetMonthById(3)).MonthName);
            // Lookup by id finds the language 2 row but returns null for the deleted id 4.
            Assert.Null(await repository.GetMonthById(4));
        }

        [Fact]
        public async Task UserFoundUnlessDeleted()
        {
            var repository = new UserRepository(_context);
            repository.AddRange(new[] { new User { IsDeleted = 0 }, new User { IsDeleted = 1 } });
            await repository.Save();

            // Ids 1 and 2 follow insert order, and only the deleted second user is hidden from the
            // lookup.
            Assert.Equal(1, repository.GetUserById(1).UserId);
            Assert.Null(repository.GetUserById(2));
        }
    }
}
