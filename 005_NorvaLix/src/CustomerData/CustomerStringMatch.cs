/*
 * Pairs an integer customer ID with a string ID, starting at zero and an empty string.
 */
namespace NorvaLix.src.CustomerData
{
    public class CustomerStringMatch
    {
        public int customerID;
        public string customerIDString;
        public CustomerStringMatch()
        {
            customerID = 0;
            customerIDString = "";
        }
    }
}
