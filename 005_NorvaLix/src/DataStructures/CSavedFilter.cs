/*
 * Holds one saved filter's ID, active flag, name and its filter as JSON text.
 */
using NorvaLix.src.Database;
using Newtonsoft.Json;

namespace NorvaLix.src.DataStructures
{
    public class CSavedFilter
    {
        public int filterID;
        public bool isActive;
        public string name;
        public string filterJSON;

    }
}
