/*
 * A person's name split into last name and first name.
 */
namespace Events.ViewModels
{
    public struct Name
    {
        public string LastName;

        public string FirstName;
    }
}
