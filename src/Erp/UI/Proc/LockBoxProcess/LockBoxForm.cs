/*
 * Builds the LockBox process form as a single MainPanel docked to fill the client area, and hands
 * the transaction to the base form's constructor.
 */
using System.Windows.Forms;

using Ice.Lib.Framework;

namespace Erp.UI.Proc.LockBoxProcess
{
	/// <summary>
	/// The LockBox process form: one MainPanel that fills it.
	/// </summary>
	public class LockBoxForm : Ice.Lib.Framework.EpiBaseForm
	{
		private MainPanel mainPanel1;
		private System.ComponentModel.IContainer components = null;

		public LockBoxForm(EpiTransaction trans) : base(trans)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit Dispose, not during
			// finalization.
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainPanel1 = new Erp.UI.Proc.LockBoxProcess.MainPanel();
			this.SuspendLayout();
			// 
			// mainPanel1
			// 
			this.mainPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel1.Location = new System.Drawing.Point(0, 0);
			this.mainPanel1.Name = "mainPanel1";
			this.mainPanel1.Size = new System.Drawing.Size(417, 42);
			this.mainPanel1.TabIndex = 0;
			// 
			// LockBoxForm
			// 
			this.ClientSize = new System.Drawing.Size(417, 70);
			this.Controls.Add(this.mainPanel1);
			this.Name = "LockBoxForm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
