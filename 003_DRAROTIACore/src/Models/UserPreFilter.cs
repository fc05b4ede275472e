/*
 * Stores one customer column name and value for pre-filtering, with a flag saying whether it is
 * set.
 */
using System.Security.Claims;
using System.Timers;
using DRAROTIA.Core.SystemFields;
using System.Dynamic;

namespace DRAROTIA.Core.Models
{
	public class UserPreFilter
	{
		public bool	isSet {get; set;}
		public string CustomerColumnName { get; set; } = "";
		public string CustomerColumnValue { get; set; } = "";
	}
}
