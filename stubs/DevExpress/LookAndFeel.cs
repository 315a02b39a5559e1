// Stand-in for DevExpress.LookAndFeel (skins); the settings are kept but change nothing visible.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
	public class UserLookAndFeel
	{
		public string SkinName { get; set; }
		public bool UseWindowsXPTheme { get; set; }
	}

	public class DefaultLookAndFeel : Component
	{
		readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

		public DefaultLookAndFeel() { }

		public DefaultLookAndFeel(IContainer container) { if (container != null) container.Add(this); }

		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
	}
}
