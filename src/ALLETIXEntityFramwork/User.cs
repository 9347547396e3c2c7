/*
 * User row holding only its key and an int deleted flag.
 */
namespace ALLETIXEntityFramwork
{
    public class User
    {
        public int UserId { get; set; }
        public int? IsDeleted { get; set; }
    }
}
