/*
 * Holds a user name and password pair as two settable strings.
 */
namespace EvnoRex.Cds
{
    public sealed class Credentials
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
