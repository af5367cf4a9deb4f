/*
 * Carries the username and password used to log in.
 */
namespace Common
{
    public class LoginParameters
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
