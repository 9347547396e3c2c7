/*
 * Looks up a single user row by its numeric id, skipping rows flagged deleted, through a
 * repository built on the shared generic base and database context.
 */
using ALLETIXContracts;
using ALLETIXEntityFramwork;
using ALLETIXEntityFramwork.Models;
using ALLETIXEntityFramwork.Models.Response;
using System.Linq;

namespace MelmeLin
{
    public class UserRepository : Repository<User>, IUserRepository
    {
        private ALLETIXEntities _context;
        public UserRepository(ALLETIXEntities context) : base(context)
        {
            this._context = context;
        }

        /// <summary>
        /// Returns null when no non-deleted user has this id.
        /// </summary>
        public User GetUserById(int Id)
        {
            var user = context.Users.Where(c => c.UserId == Id && c.IsDeleted == 0).FirstOrDefault();
            return user;
        }
    }
}
