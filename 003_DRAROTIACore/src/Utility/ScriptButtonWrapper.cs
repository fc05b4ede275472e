using DRAROTIA.Core.Models;

namespace DRAROTIA.Core.Utility
{
	public static class ScriptButtonWrapper
	{
		/// <summary>
		/// A package is usable when it exists and holds script text; an empty file reads as null.
		/// </summary>
		public static bool IsValid(ScriptPackage package)
		{
			return package != null && !string.IsNullOrWhiteSpace(package.ScriptText);
		}
	}
}
