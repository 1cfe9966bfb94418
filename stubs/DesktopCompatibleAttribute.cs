// Stand-in for the Compact Framework's design-time attribute
// Microsoft.CompactFramework.Design.DesktopCompatibleAttribute, which is not available on the
// desktop framework. It only marks a control as usable on the desktop; it carries no behaviour.
using System;

namespace Microsoft.CompactFramework.Design
{
	[AttributeUsage(AttributeTargets.All)]
	public sealed class DesktopCompatibleAttribute : Attribute
	{
		public DesktopCompatibleAttribute(bool desktopCompatible)
		{
		}
	}
}
