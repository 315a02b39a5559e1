// Stand-in for the maker's licence check ZallaDor.eSojka.ClientHelper (product activation).
// The real check cannot be had here; this one refuses every product and licence key.
namespace ZallaDor.eSojka
{
	public static class ClientHelper
	{
		public enum ApplicationVersion
		{
			DPHSender
		}

		/// <summary>
		/// Always answers "not activated": no key, setting or date passes.
		/// </summary>
		public static bool GetIsActivated(string productKey, string licenceKey, ApplicationVersion applicationVersion)
		{
			return false;
		}
	}
}
