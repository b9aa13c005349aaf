using System;
using System.Windows;
using System.Windows.Forms;

using Ice.Lib.Framework;
using Ice.Core;

using Erp.Adapters;

using Erp.Proc;

namespace Erp.UI.Proc.LockBoxProcess
{
	/// <summary>
	/// Descripción breve de LockBoxProcessTransaction.
	/// </summary>
	public class Transaction : Ice.Lib.Framework.EpiProcessTrans
	{
		/// <summary>
		/// Created in TransactionLoad; the overrides below need it.
		/// </summary>
		private LockBoxAdapter adapter;
		/// <summary>
		/// Asking for group id
		/// </summary>
		public string GroupID
		{
			// Write-only. Does nothing when the view has no current row; otherwise commits the
			// edit and sends Initialize so bound controls reread the row.
			set	
			{	
				if(ReportParmsView.HasRow)
				{
					// Copy the value to the appropriate row and column in the parameter dataview
					ReportParmsView.dataView[ReportParmsView.Row].BeginEdit();
					ReportParmsView.dataView[ReportParmsView.Row]["GroupID"] = value;
					ReportParmsView.dataView[ReportParmsView.Row].EndEdit();
					// Notify the panel of the change
					ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this,ReportParmsView.Row,EpiTransaction.NotifyType.Initialize));
				}
			}
		}

		public Transaction(object Sender) : base(Sender)
		{
		}

		public override void TransactionLoad()
		{
			adapter = new LockBoxAdapter(this);
			PreTransactionLoad( this );

			// Bind the parameter table to the ProcParam data view.
			loadEpiDataView(ReportParmsView,"ProcParam",adapter.ReportData.LockBoxParam,false);
			// Must run before GetNewParameters, which calls the service proxy that BOConnect
			// creates.
			adapter.BOConnect();
			GetNewParameters();  // We always need a new set of params, we do not want to use the default one...
		}

		protected override void OnButtonClick(string EpiBinding)
		{
			// Only the Submit button is handled; any other binding falls through with no action.
			if (EpiBinding == "ReportParam.Submit")
			{
				RunDirect("Submit");
			}
		}

		protected override string adapterGetTokenList(string tokenDataType)
		{
			return adapter.GetTokenList(tokenDataType);
		}

		protected override void adapterRunDirect()
		{
			adapter.RunDirect();
		}

		protected override void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
		{
			adapter.SubmitToAgent(agentID, agentSchedNum, agentTaskNum);
		}

		protected override void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
		{
			adapter.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);
		}

		public override void Dispose(bool disposing)
		{
			// Call the base object to dispose of the object
			base.Dispose (disposing);
		}

		protected override void adapterClearDataSets()
		{
			// Errors here are shown to the user and swallowed, unlike the other adapter calls,
			// which propagate.
			try
			{
				adapter.clearData();
			}
			catch(Exception exception)
			{
				Ice.Lib.ExceptionBox.Show(exception);
			}
		}

		protected override bool adapterGetDefaults()
		{
			return adapter.GetDefaults();
		}
		protected override bool adapterSaveDefaults()
		{
			return adapter.SaveDefaults();
		}

		protected override bool adapterRemoveDefaults(string paramSetID)
		{
			return adapter.RemoveDefaults(paramSetID);
		}

		protected override bool adapterGetNewParameters()
		{
			return adapter.GetNewParameters();
		}

		protected override void adapterGetParamTaskDef()
		{
			adapter.GetParamTaskDef();
		}

		protected override void adapterSaveProcessTask()
		{
			adapter.SaveProcessTask();

		}

	}
}
