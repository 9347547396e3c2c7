/*
 * Command-line demo that opens or creates a SQLite database file and prints one line for each
 * prayer-calendar row matching a month and day filter. The three arguments are the file path, a
 * month number and a day number, and 0 turns off that filter, as the calendar tests check.
 */
using ALLETIXEntityFramwork;
using MelmeLin;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace Example
{
    public class Program
    {
        public static async Task Main(string[] args)
        {
            // Any other argument count prints the usage text and returns without touching the
            // database.
            if (args.Length != 3)
            {
                Console.WriteLine("usage: dotnet run --project example -- <database file> <month number, 0 for all> <day number, 0 for all>");
                return;
            }
            // int.Parse below throws FormatException when the month or day argument is not a
            // number.
            var options = new DbContextOptionsBuilder<ALLETIXEntities>().UseSqlite("Data Source=" + args[0]).Options;
            using (var context = new ALLETIXEntities(options))
            {
                // EnsureCreated builds the schema from the entity model when the file has none, so
                // a new file can be queried at once.
                context.Database.EnsureCreated();
                var repository = new PrayerCalendarRepository(context);
                foreach (var c in await repository.GetPrayerCalendarIndexVMList(int.Parse(args[1]), int.Parse(args[2])))
                {
                    Console.WriteLine($"{c.MonthName} {c.DayNo}: Fazar {c.FazarStartTime}/{c.FazarJamatTime}, Sunrise {c.Sunrise}, Zuhar {c.ZuharStartTime}/{c.ZuharJamatTime}, Asar {c.AsarStartTime}/{c.AsarJamatTime}, Maghrib {c.MaghribStartTime}/{c.MaghribJamatTime}, Isha {c.IshaStartTime}/{c.IshaJamatTime}");
                }
            }
        }
    }
}
