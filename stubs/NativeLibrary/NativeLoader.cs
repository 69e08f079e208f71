// Stand-in for the native string loader of the licensing code (see README): it hides the
// product's strings. It never decodes them: each string reads as its id, as text.
namespace Licensing
{
	internal static class NativeLoader
	{
		public static string Get(int id)
		{
			return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string DecryptString(int id)
		{
			return Get(id);
		}
	}
}
