/*
 * Declares an empty class in the application's namespace.
 */
namespace Shell.NET.ImageBuilder
{
	class NamespaceDoc
	{
	}
}
