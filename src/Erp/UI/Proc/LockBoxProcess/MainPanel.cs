/*
 * Hosts a DetailPanel inside the framework's dock manager. The constructor builds the controls and
 * clears EpiSelectedSheet. Dispose frees the designer container before the base panel.
 */
using System.Windows.Forms;
using System.Resources;
using System.Drawing;


using Ice.Lib.Framework;
using Ice.Core;

using Erp.Adapters;

namespace Erp.UI.Proc.LockBoxProcess
{
	/// <summary>
	/// Descripción breve de MainPanel.
	/// </summary>
	public class MainPanel : Ice.Lib.Framework.EpiDockManagerPanel
	{
		/// <summary>
		/// Docked through TabDockManager set to baseDockManager; SetChildIndex is called on it
		/// last, so it ends up at index 0, in front of dockableWindow3.
		/// </summary>
		public DetailPanel detailPanel1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
		private System.ComponentModel.IContainer components = null;

		public MainPanel()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			EpiSelectedSheet = "";
		}
	 
		#region Código generado por el Diseñador
		/// <summary> 
		/// Limpiar los recursos que se estén usando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Skips container disposal when components was never created.
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.detailPanel1 = new Erp.UI.Proc.LockBoxProcess.DetailPanel();
			((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
			this.SuspendLayout();
			// 
			// baseDockManager
			// 
			this.baseDockManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.InDocumentArea;
			this.baseDockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Office2003;
			this.baseDockManager.DefaultPaneSettings.ShowCaption = Infragistics.Win.DefaultableBoolean.False;
			this.baseDockManager.UseDefaultContextMenus = true;
			// 
			// dockableWindow3
			// 
			this.dockableWindow3.Location = new System.Drawing.Point(0, 0);
			this.dockableWindow3.Name = "dockableWindow3";
			this.dockableWindow3.TabIndex = 51;
			// 
			// detailPanel1
			// 
			this.detailPanel1.AutoScroll = true;
			this.detailPanel1.EpiGuid = "a315b3ef-3ceb-4901-9911-72b75a9c1636";
			this.detailPanel1.Location = new System.Drawing.Point(0, 0);
			this.detailPanel1.Name = "detailPanel1";
			this.detailPanel1.Size = new System.Drawing.Size(414, 42);
			this.detailPanel1.TabDockManager = this.baseDockManager;
			this.detailPanel1.TabIndex = 15;
			// 
			// MainPanel
			// 
			this.Controls.Add(this.detailPanel1);
			this.Controls.Add(this.dockableWindow3);
			this.Name = "MainPanel";
			this.Size = new System.Drawing.Size(417, 42);
			this.Controls.SetChildIndex(this.dockableWindow3, 0);
			this.Controls.SetChildIndex(this.detailPanel1, 0);
			((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
