/*
 * Contract for users: the generic operations plus a synchronous lookup by integer key.
 */
using ALLETIXEntityFramwork;

namespace ALLETIXContracts
{
    public interface IUserRepository : IRepository<User>
    {
        User GetUserById(int Id);
    }
}
