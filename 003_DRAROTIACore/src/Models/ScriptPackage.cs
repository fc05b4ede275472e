namespace DRAROTIA.Core.Models
{
	/// <summary>
	/// A script file (JSON) imported into a script button.
	/// </summary>
	public class ScriptPackage
	{
		public string ScriptText { get; set; }
	}
}
