/*
 * Shows one group box holding a label and a text box, where the text box edits the GroupID column
 * of the ProcParam data view; the label text reads "Sort By". The controls are built in
 * InitializeComponent, and Dispose frees their container.
 */
using System.Windows.Forms;


using Ice.Lib.Framework;
using Ice.Core;


namespace Erp.UI.Proc.LockBoxProcess
{
	/// <summary>
	/// Descripción breve de DetailPanel.
	/// </summary>
	public class DetailPanel : Ice.Lib.Framework.EpiBasePanel
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Bound through EpiBinding to ProcParam.GroupID and tied to lblGroupID by name.
		/// </summary>
		public Ice.Lib.Framework.EpiTextBox txtGroupID;
		private Ice.Lib.Framework.EpiLabel lblGroupID;
		private Ice.Lib.Framework.EpiGroupBox grpFilter;

		public DetailPanel()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Limpiar los recursos que se estén usando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The null check skips disposal when InitializeComponent did not run far enough to
			// create components.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de componentes
		/// <summary> 
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.grpFilter = new Ice.Lib.Framework.EpiGroupBox();
			this.txtGroupID = new Ice.Lib.Framework.EpiTextBox();
			this.lblGroupID = new Ice.Lib.Framework.EpiLabel();
			((System.ComponentModel.ISupportInitialize)(this.grpFilter)).BeginInit();
			this.grpFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGroupID)).BeginInit();
			this.SuspendLayout();
			// 
			// grpFilter
			// 
			this.grpFilter.Controls.Add(this.txtGroupID);
			this.grpFilter.Controls.Add(this.lblGroupID);
			this.grpFilter.EpiGuid = "b6a92785-32bc-4d92-a116-a81e5032316c";
			this.grpFilter.Location = new System.Drawing.Point(3, 3);
			this.grpFilter.Name = "grpFilter";
			this.grpFilter.Size = new System.Drawing.Size(402, 36);
			this.grpFilter.TabIndex = 82;
			// 
			// txtGroupID
			// 
			appearance1.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txtGroupID.Appearance = appearance1;
			this.txtGroupID.AutoSize = false;
			this.txtGroupID.DBColumn = "GroupID";
			this.txtGroupID.EpiBinding = "ProcParam.GroupID";
			this.txtGroupID.EpiGuid = "968fbf82-075e-4309-a0c5-4135f97f3223";
			this.txtGroupID.EpiLabel = "lblGroupID";
			this.txtGroupID.Location = new System.Drawing.Point(168, 8);
			this.txtGroupID.Name = "txtGroupID";
			this.txtGroupID.Size = new System.Drawing.Size(136, 20);
			this.txtGroupID.TabIndex = 1;
			// 
			// lblGroupID
			// 
			appearance2.TextHAlignAsString = "Right";
			this.lblGroupID.Appearance = appearance2;
			this.lblGroupID.EpiGuid = "52e8b4d4-5b7c-486f-b55f-10f01675bbce";
			this.lblGroupID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblGroupID.Location = new System.Drawing.Point(78, 8);
			this.lblGroupID.Name = "lblGroupID";
			this.lblGroupID.Size = new System.Drawing.Size(88, 20);
			this.lblGroupID.TabIndex = 0;
			this.lblGroupID.Text = "Sort By";
			// 
			// DetailPanel
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.grpFilter);
			this.Name = "DetailPanel";
			this.Size = new System.Drawing.Size(414, 44);
			this.Controls.SetChildIndex(this.grpFilter, 0);
			((System.ComponentModel.ISupportInitialize)(this.grpFilter)).EndInit();
			this.grpFilter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtGroupID)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
