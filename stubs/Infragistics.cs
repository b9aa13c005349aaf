// Stand-in for the client's UI control library (Infragistics.Win, UltraWinDock, UltraWinTabs), which no
// registry here serves: the types and enum values that the LockBox panels name, on plain Windows Forms.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { False }

	public class Appearance
	{
		public Cursor Cursor { get; set; }
		public string TextHAlignAsString { get; set; }
	}
}

namespace Infragistics.Win.UltraWinTabs
{
	public enum TabStyle { Office2003 }
}

namespace Infragistics.Win.UltraWinDock
{
	public enum Location { InDocumentArea }

	public class DockableWindow : Control { }

	public class DockGroupSettings
	{
		public Location TabLocation { get; set; }
		public UltraWinTabs.TabStyle TabStyle { get; set; }
	}

	public class DockPaneSettings
	{
		public DefaultableBoolean ShowCaption { get; set; }
	}

	/// <summary>Holds the docking settings; the panels stay plain child controls.</summary>
	public class UltraDockManager : Component, ISupportInitialize
	{
		public DockGroupSettings DefaultGroupSettings { get; } = new DockGroupSettings();
		public DockPaneSettings DefaultPaneSettings { get; } = new DockPaneSettings();
		public bool UseDefaultContextMenus { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
