/*
 * Declares a parameterless constructor and a Save method for updated content.
 */
using Events.Domain;

namespace Events.DAL
{
	public class StorageManager
    {
        public StorageManager()
        {
        }

        public void Save(UpdatedContent content)
        {

        }
    }

}
