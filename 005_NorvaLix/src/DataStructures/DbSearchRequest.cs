using System.Collections.Generic;


namespace NorvaLix.src.DataStructures
{
    public class DbSearchRequest
    {
        /// <summary>
        /// Element type is object rather than string, so a caller can add any value; the list
        /// starts empty after construction, never null.
        /// </summary>
        public List<object> searchColumns; //names of the database columns which should be included in the search

        public string searchTerm;

        public DbSearchRequest()
        {
            searchColumns = new List<object>();
        }
    }
}
