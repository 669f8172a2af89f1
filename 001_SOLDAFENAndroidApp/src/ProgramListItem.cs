/*
 * Holds a resource id and a name. Both are set once in the constructor and exposed only through
 * read-only properties, so an instance cannot change after construction.
 */
namespace SOLDAFEN.AndroidApp
{
    public class ProgramListItem
    {
        readonly int resourceID;
        readonly string name;
        public ProgramListItem(int resourceID,string name)
        {
            this.resourceID = resourceID;
            this.name = name;
        }

        public int ResourceID
        {
            get { return resourceID; }
        }

        public string Name
        {
            get { return name; }
        }  
    }
}
