/*
 * Plain mutable data holder pairing a CustomerField and SystemField with a value, mapping string,
 * column index and flags.
 */
using NorvaLix.src.Database;

namespace NorvaLix.src.CustomerData
{  
    public class ImportData
    {
        public CustomerField customerValue;
        public SystemField systemValue;
        public string value;
        public string mappingVal;
        public bool skip;
        public int colIndex;
        public bool useAsKeyVal;
    }
}
