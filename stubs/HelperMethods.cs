// A plain stand-in for the maker's licensing and web shop library, which this machine lacks.
// It checks no licence and reaches no shop.

namespace HelperFunctions
{
	public static class HelperMethods
	{
		/// <summary>
		/// Always false. No stored key is read or accepted, so the licence check stays in force.
		/// </summary>
		public static bool ValidateLicenseKey()
		{
			return false;
		}

		/// <summary>
		/// Does nothing: there is no web shop to open here. It does not throw.
		/// </summary>
		public static void OrderOnline()
		{
		}
	}
}
