/*
 * Checks the calendar repository's month and day filtering, ordering, three view shapes and
 * Ramadan window against seeded rows. The constructor seeds March 1, 2 and 30 and April 1 and 2,
 * plus a deleted second March 2 row. They are inserted out of order, so the expected
 * month-then-day order really comes from the query. Each row's times encode its day number, so a
 * field mapped from the wrong column or row shows up in the assertions.
 */
using ALLETIXEntityFramwork;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace MelmeLin.Tests
{
    public class PrayerCalendarRepositoryTests : DatabaseTest
    {
        private PrayerCalendarRepository _repository;
        /// <summary>
        /// The live March 2 row and its deleted twin share month and day, so only IsDeleted tells
        /// them apart in queries and lookups.
        /// </summary>
        private PrayerCalendar _march2;
        private PrayerCalendar _deleted;

        public PrayerCalendarRepositoryTests()
        {
            // Each Month and WeekDay instance is shared by several calendar rows, so EF Core
            // inserts it once and those rows point at the same foreign key.
            var march = new Month { MonthNo = 3, MonthName = "March" };
            var april = new Month { MonthNo = 4, MonthName = "April" };
            var day1 = new WeekDay { DayNo = 1 };
            var day2 = new WeekDay { DayNo = 2 };
            var day30 = new WeekDay { DayNo = 30 };
            _march2 = Day(march, day2, 0);
            _deleted = Day(march, day2, 1);
            _repository = new PrayerCalendarRepository(_context);
            _repository.AddRange(new[] { Day(april, day2, 0), Day(march, day30, 0), _march2, _deleted, Day(april, day1, 0), Day(march, day1, 0) });
            // Wait blocks because a constructor cannot await. The tests then read the PrayerId
            // values that were assigned on save.
            _repository.Save().Wait();
        }

        /// <summary>
        /// Builds a row whose times are each a distinct hour followed by the day number. Day 2, for
        /// example, gives FazarStartTime "04:02" and IshaJamatTime "21:02".
        /// </summary>
        private static PrayerCalendar Day(Month month, WeekDay day, int isDeleted)
        {
            var mm = ":" + day.DayNo.Value.ToString("00");
            return new PrayerCalendar
            {
                Month = month, Day = day, IsDeleted = isDeleted,
                FazarStartTime = "04" + mm, FazarJamatTime = "05" + mm, Sunrise = "06" + mm, DahwaeKubra = "11" + mm,
                ZuharStartTime = "12" + mm, ZuharJamatTime = "13" + mm, Jumma1 = "14" + mm, Jumma2 = "15" + mm,
                AsarStartTime = "16" + mm, AsarJamatTime = "17" + mm, MaghribStartTime = "18" + mm, MaghribJamatTime = "19" + mm,
                IshaStartTime = "20" + mm, IshaJamatTime = "21" + mm,
            };
        }

        [Fact]
        public async Task CalendarOfAMonthHasItsDaysInOrderWithStartAndJamatTimes()
        {
            // Month 3 with day 0 turns the day filter off, giving every live March row.
            var list = await _repository.GetPrayerCalendarIndexVMList(3, 0);

            // Three rows, not four: the deleted March 2 twin is left out, and day 30 sorts after 2
            // numerically.
            Assert.Equal(new[] { "March 3/1", "March 3/2", "March 3/30" }, list.Select(c => $"{c.MonthName} {c.MonthNo}/{c.DayNo}"));
            var c2 = list[1];
            Assert.Equal("04:02 05:02 06:02 11:02 12:02 13:02 14:02 15:02 16:02 17:02 18:02 19:02 20:02 21:02", string.Join(" ",
                c2.FazarStartTime, c2.FazarJamatTime, c2.Sunrise, c2.DahwaeKubra, c2.ZuharStartTime, c2.ZuharJamatTime, c2.Jumma1, c2.Jumma2,
                c2.AsarStartTime, c2.AsarJamatTime, c2.MaghribStartTime, c2.MaghribJamatTime, c2.IshaStartTime, c2.IshaJamatTime));
            // PrayerId ties the view row back to the live entity rather than the deleted twin.
            Assert.Equal(_march2.PrayerId, c2.PrayerId);
            Assert.Equal("20:02", _repository.GetPrayerCalendarById(_march2.PrayerId).IshaStartTime);
            // Lookup by key hides deleted rows too and returns null for them.
            Assert.Null(_repository.GetPrayerCalendarById(_deleted.PrayerId));
        }

        [Fact]
        public async Task MonthAndDayFilterOnlyAboveZero()
        {
            // Zero for both gives every live row, months first and then days; (0, 2) gives day 2
            // of any month; (4, 2) narrows to a single row.
            Assert.Equal(new[] { "3/1", "3/2", "3/30", "4/1", "4/2" }, (await _repository.GetPrayerCalendarIndexVMList(0, 0)).Select(c => $"{c.MonthNo}/{c.DayNo}"));
            Assert.Equal(new[] { "3/2", "4/2" }, (await _repository.GetPrayerCalendarIndexVMList(0, 2)).Select(c => $"{c.MonthNo}/{c.DayNo}"));
            Assert.Equal(new[] { "4/2" }, (await _repository.GetPrayerCalendarIndexVMList(4, 2)).Select(c => $"{c.MonthNo}/{c.DayNo}"));
        }

        [Fact]
        public async Task StartTimesOfADay()
        {
            // Assert.Single also proves that the deleted twin is excluded here.
            var c = Assert.Single(await _repository.GetStartPrayerCalendarIndexVMList(3, 2));

            // Only start fields are compared; for example, FazarStartTime "04:02" differs from the
            // jamat "05:02" checked below.
            Assert.Equal("March 3/2 04:02 06:02 11:02 12:02 14:02 15:02 16:02 18:02 20:02", string.Join(" ", $"{c.MonthName} {c.MonthNo}/{c.DayNo}",
                c.FazarStartTime, c.Sunrise, c.DahwaeKubra, c.ZuharStartTime, c.Jumma1, c.Jumma2, c.AsarStartTime, c.MaghribStartTime, c.IshaStartTime));
        }

        [Fact]
        public async Task JamatTimesOfADay()
        {
            var c = Assert.Single(await _repository.GetJamatPrayerCalendarIndexVMList(3, 2));

            // Here the jamat fields are used; Sunrise, DahwaeKubra and both Jumma values appear in
            // both shapes.
            Assert.Equal("March 3/2 05:02 06:02 11:02 13:02 14:02 15:02 17:02 19:02 21:02", string.Join(" ", $"{c.MonthName} {c.MonthNo}/{c.DayNo}",
                c.FazarJamatTime, c.Sunrise, c.DahwaeKubra, c.ZuharJamatTime, c.Jumma1, c.Jumma2, c.AsarJamatTime, c.MaghribJamatTime, c.IshaJamatTime));
        }

        [Fact]
        public async Task RamadanCalendarRunsFromTheStoredStartToEndAndIsEveryDayWithoutDates()
        {
            // With no Ramadan range stored, all five live rows come back.
            Assert.Equal(5, (await _repository.GetRamadanPrayerCalendarIndexVMList()).Count);

            // The range 30 March to 1 April crosses a month end, so the result must be the two
            // rows inside it, excluding March 1 and 2 and April 2.
            _context.RamadanMonths.Add(new RamadanMonth { RamadanStartDay = 30, RamadanStartMonth = 3, RamadanEndDay = 1, RamadanEndMonth = 4 });
            _context.SaveChanges();

            var list = await _repository.GetRamadanPrayerCalendarIndexVMList();
            Assert.Equal(new[] { "3/30", "4/1" }, list.Select(c => $"{c.MonthNo}/{c.DayNo}"));
            // "05:30" confirms that the first row is March 30 with its jamat times filled in.
            Assert.Equal("05:30", list[0].FazarJamatTime);
        }
    }
}
