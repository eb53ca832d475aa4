/*
 * Holds the parts of a person's name, a title and an ID.
 */
namespace EvnoRex.Cds
{
    public sealed class PersonName
    {
        public string FirstName;
        public string MiddleName;
        public string LastName;
        public string Title;
        public string ID;
    }
}
