/*
 * Extends BasicUser with password and public key strings; adds no behavior.
 */
namespace Domain
{
    public class UserWithPassword : BasicUser
    {
        public UserWithPassword()
        {
        }

        public virtual string Password { get; set; }
        public virtual string PublicKey { get; set; }
    }
}
