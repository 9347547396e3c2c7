/*
 * Exercises the generic repository operations through the masjid and month repositories. It covers
 * staging with Add, AddRange, Update, Remove and RemoveRange, the row counts Save returns, and
 * lookup by key, by predicate and by count.
 */
using ALLETIXContracts;
using ALLETIXEntityFramwork;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace MelmeLin.Tests
{
    public class RepositoryTests : DatabaseTest
    {
        [Fact]
        public async Task AddUpdateAndRemoveAreStoredOnSave()
        {
            IMasjidRepository repository = new MasjidRepository(_context);
            repository.Add(new Masjid { MasjidId = 1, MasjidName = "Central" });
            repository.AddRange(new[] { new Masjid { MasjidId = 2, MasjidName = "North" }, new Masjid { MasjidId = 3, MasjidName = "South" } });
            Assert.Equal(3, await repository.Save());
            // Clearing the tracker detaches the saved entities. Without it, the new instance with
            // key 2 given to Update would clash with the one still tracked, and the reads below
            // would not come fresh from the database.
            _context.ChangeTracker.Clear();

            repository.Update(new Masjid { MasjidId = 2, MasjidName = "West" });
            // Only the masjid with key 2 changed, so Save reports one affected row.
            Assert.Equal(1, await repository.Save());
            _context.ChangeTracker.Clear();
            Assert.Equal(new[] { "Central", "West", "South" }, _context.Masjids.OrderBy(c => c.MasjidId).Select(c => c.MasjidName));

            var all = (await repository.GetAll()).ToList();
            repository.Remove(all[0]);
            repository.RemoveRange(all.Skip(1));
            // One Remove and a RemoveRange of two give three deletions in a single Save.
            Assert.Equal(3, await repository.Save());
            Assert.Empty(_context.Masjids);
        }

        [Fact]
        public async Task RecordsAreLookedUpByKeyConditionAndCount()
        {
            IMonthRepository repository = new MonthRepository(_context);
            repository.AddRange(new[]
            {
                new Month { MonthId = 1, MonthName = "January", LanguageId = 1, IsDeleted = 0 },
                new Month { MonthId = 2, MonthName = "Janvier", LanguageId = 2, IsDeleted = 0 },
                new Month { MonthId = 3, MonthName = "February", LanguageId = 1, IsDeleted = 1 },
            });
            await repository.Save();
            _context.ChangeTracker.Clear();

            // Get takes object, so the key is passed as the long 2L to match Month's long key; the
            // missing key 4 gives null.
            Assert.Equal("Janvier", (await repository.Get(2L)).MonthName);
            Assert.Null(await repository.Get(4L));
            // Find returns the deleted February row too, because a plain predicate applies no
            // IsDeleted filter. The names are sorted here because Find's order is not asserted.
            Assert.Equal(new[] { "February", "January" }, (await repository.Find(c => c.LanguageId == 1)).Select(c => c.MonthName).OrderBy(c => c));
            Assert.Equal(3, (await repository.GetAll()).Count());
            // Count with a predicate: two of the three rows have IsDeleted 0.
            Assert.Equal(2, await repository.RecordCount(c => c.IsDeleted == 0));
        }
    }
}
