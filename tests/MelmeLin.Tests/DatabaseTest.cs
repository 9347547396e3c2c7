/*
 * Base class that gives each xUnit test instance its own empty in-memory SQLite database with the
 * full schema, and releases both when the test ends.
 */
using ALLETIXEntityFramwork;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using System;

namespace MelmeLin.Tests
{
    public class DatabaseTest : IDisposable
    {
        private SqliteConnection _connection;
        protected ALLETIXEntities _context;

        public DatabaseTest()
        {
            // An in-memory SQLite database exists only while its connection stays open, so the
            // connection is opened here and held until Dispose; handing EF Core this open
            // connection keeps the database alive between context calls.
            _connection = new SqliteConnection("DataSource=:memory:");
            _connection.Open();
            _context = new ALLETIXEntities(new DbContextOptionsBuilder<ALLETIXEntities>().UseSqlite(_connection).Options);
            _context.Database.EnsureCreated();
        }

        /// <summary>
        /// The context is disposed before the connection it was built on.
        /// </summary>
        public void Dispose()
        {
            _context.Dispose();
            _connection.Dispose();
        }
    }
}
