// Stand-in for the Compact Framework's Microsoft.WindowsCE.Forms namespace. The sources import it,
// but nothing in it is called, so the namespace only has to exist.
namespace Microsoft.WindowsCE.Forms
{
	internal static class NamespaceMarker
	{
	}
}
