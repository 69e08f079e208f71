/*
 * A class with no fields or methods.
 */
namespace NativeLibrary
{
	public class EmptyHolder
	{
	}
}
