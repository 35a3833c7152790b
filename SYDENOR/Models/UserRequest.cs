/*
 * Carries only an email and a password; with no constructor, both start null.
 */
namespace SYDENOR.Models
{
    public class UserRequest
    {
        public string Email { set; get; }
        public string Password { set; get; }
    }
}
