using System.Collections.Generic;

namespace NorvaLix.src.CustomerData
{
    /// <summary>
    /// A Class that contains the selected customer object.
    /// </summary>
    public class FR_WebObject
    {
        public string layout;
        public List<CustomerObject> data;

        public FR_WebObject()
        {
            // The list starts empty rather than null, so callers can add column values without
            // checking.
            data = new List<CustomerObject>();
            layout = "";
        }
    }//End of Class FR_WebObject

    public class CustomerObject
    {
        public string columnName = "";
        /// <summary>
        /// Typed as dynamic, so members used on the value are resolved at runtime and fail only
        /// then.
        /// </summary>
        public dynamic columnValue;
        public CustomerObject() { }
    }//End of Class CustomerObject
}//End of Namespace
