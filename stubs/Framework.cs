// Stand-in for the ERP client framework (Ice.Core, Ice.Lib, Ice.Lib.Framework), which is not to be had
// here: only the members that the LockBox process calls, on plain Windows Forms types.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Ice.Core
{
	/// <summary>The signed-in user.</summary>
	public class Session
	{
		public Session(string userID) { UserID = userID; }
		public string UserID { get; }
	}
}

namespace Ice.Lib
{
	public static class ExceptionBox
	{
		public static void Show(Exception exception) { MessageBox.Show(exception.Message); }
	}
}

namespace Ice.Lib.Framework
{
	public interface ILaunch
	{
		object Session { get; }
	}

	/// <summary>The client's string table is not here: the key is handed back.</summary>
	public static class EpiString
	{
		public static string GetString(string key) { return key; }
	}

	public static class WCFServiceSupport
	{
		/// <summary>
		/// This stub builds T directly and only sets Session and ServicePath, so no channel to an
		/// app server is opened, whereas the client's CreateImpl gives a proxy whose calls go to
		/// the server.
		/// </summary>
		public static T CreateImpl<T>(Ice.Core.Session session, string uriPath) where T : Epicor.ServiceModel.Channels.ImplBase, new()
		{
			return new T { Session = session, ServicePath = uriPath };
		}
	}

	public abstract class EpiBaseLaunch : ILaunch
	{
		public EpiTransaction lTrans;
		public Form lForm;
		public object Session { get; private set; }

		protected abstract void InitializeLaunch();

		public Form Start(Ice.Core.Session session)
		{
			Session = session;
			InitializeLaunch();
			lTrans.TransactionLoad();
			return lForm;
		}
	}

	public class EpiNotifyArgs : EventArgs
	{
		public readonly object Sender;
		public readonly int Row;
		public readonly EpiTransaction.NotifyType NotifyType;

		public EpiNotifyArgs(object sender, int row, EpiTransaction.NotifyType notifyType)
		{
			Sender = sender;
			Row = row;
			NotifyType = notifyType;
		}
	}

	public class EpiDataView
	{
		public DataView dataView;
		public event EventHandler<EpiNotifyArgs> EpiViewNotification;

		/// <summary>
		/// Row here is 0 whenever the view has rows and -1 otherwise, so the current row is always
		/// the first, whereas in the client Row is the view's current row and can be moved to any
		/// row.
		/// </summary>
		public int Row { get { return dataView.Count > 0 ? 0 : -1; } }
		public bool HasRow { get { return Row >= 0; } }

		public void Notify(EpiNotifyArgs args) { EpiViewNotification?.Invoke(this, args); }
	}

	public class EpiTransaction : ILaunch
	{
		public enum NotifyType { Initialize }

		private readonly object sender;
		/// <summary>The views that loadEpiDataView bound, by name.</summary>
		public readonly Dictionary<string, EpiDataView> EpiDataViews = new Dictionary<string, EpiDataView>();

		public EpiTransaction(object sender) { this.sender = sender; }

		public object Session { get { return (sender as ILaunch)?.Session; } }

		public virtual void TransactionLoad() { }

		public virtual void Dispose(bool disposing) { EpiDataViews.Clear(); }

		protected void loadEpiDataView(EpiDataView view, string name, DataTable table, bool readOnly)
		{
			view.dataView = new DataView(table) { AllowEdit = !readOnly };
			EpiDataViews[name] = view;
		}
	}

	/// <summary>The client's process transaction: each action reaches its adapter* override.</summary>
	public abstract class EpiProcessTrans : EpiTransaction
	{
		protected EpiDataView ReportParmsView;

		protected EpiProcessTrans(object sender) : base(sender) { }

		protected void PreTransactionLoad(object sender) { ReportParmsView = new EpiDataView(); }

		public void ButtonClick(string epiBinding) { OnButtonClick(epiBinding); }
		protected virtual void OnButtonClick(string epiBinding) { }
		protected void RunDirect(string action) { adapterRunDirect(); }
		public bool GetNewParameters() { return adapterGetNewParameters(); }
		public void SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum) { adapterSubmitToAgent(agentID, agentSchedNum, agentTaskNum); }
		public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum) { adapterGetParamsFromAgent(agentID, agentSchedNum, agentTaskNum); }
		public bool SaveDefaults() { return adapterSaveDefaults(); }
		public bool GetDefaults() { return adapterGetDefaults(); }
		public bool RemoveDefaults(string paramSetID) { return adapterRemoveDefaults(paramSetID); }
		public void SaveProcessTask() { adapterSaveProcessTask(); }
		public void GetParamTaskDef() { adapterGetParamTaskDef(); }
		public string GetTokenList(string tokenDataType) { return adapterGetTokenList(tokenDataType); }
		public void ClearDataSets() { adapterClearDataSets(); }

		protected abstract void adapterRunDirect();
		protected abstract bool adapterGetNewParameters();
		protected abstract void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum);
		protected abstract void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum);
		protected abstract bool adapterSaveDefaults();
		protected abstract bool adapterGetDefaults();
		protected abstract bool adapterRemoveDefaults(string paramSetID);
		protected abstract void adapterSaveProcessTask();
		protected abstract void adapterGetParamTaskDef();
		protected abstract string adapterGetTokenList(string tokenDataType);
		protected abstract void adapterClearDataSets();
	}

	/// <summary>The client's process form: binds its text boxes to the transaction's views and offers
	/// the actions that need no more input.</summary>
	public class EpiBaseForm : Form
	{
		private readonly EpiProcessTrans trans;
		private readonly MenuStrip menu = new MenuStrip();
		private readonly ToolStripMenuItem actions = new ToolStripMenuItem("Actions");

		public EpiBaseForm(EpiTransaction trans)
		{
			this.trans = (EpiProcessTrans)trans;
			AddAction("Submit", () => this.trans.ButtonClick("ReportParam.Submit"));
			AddAction("Save Defaults", () => this.trans.SaveDefaults());
			AddAction("Get Defaults", () => this.trans.GetDefaults());
			AddAction("Remove Defaults", () => this.trans.RemoveDefaults(((Ice.Core.Session)this.trans.Session).UserID));
			AddAction("Clear", this.trans.ClearDataSets);
			menu.Items.Add(actions);
		}

		private void AddAction(string text, Action action)
		{
			actions.DropDownItems.Add(text, null, (s, e) =>
			{
				try { action(); }
				catch (Exception exception) { Ice.Lib.ExceptionBox.Show(exception); }
			});
		}

		protected override void OnLoad(EventArgs e)
		{
			foreach (EpiTextBox box in Descendants(this).OfType<EpiTextBox>().Where(b => b.EpiBinding != null))
			{
				string[] viewAndColumn = box.EpiBinding.Split('.');
				Bind(box, trans.EpiDataViews[viewAndColumn[0]], viewAndColumn[1]);
			}
			// Added last, so it docks before the panels that fill the form.
			Controls.Add(menu);
			base.OnLoad(e);
		}

		private static IEnumerable<Control> Descendants(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
		}

		private static void Bind(EpiTextBox box, EpiDataView view, string column)
		{
			Func<string> value = () => view.HasRow ? Convert.ToString(view.dataView[view.Row][column]) : "";
			Action reread = () => box.Text = value();
			reread();
			box.TextChanged += (s, e) => { if (view.HasRow && box.Text != value()) view.dataView[view.Row][column] = box.Text; };
			view.EpiViewNotification += (s, e) => reread();
			view.dataView.ListChanged += (s, e) => reread();
		}
	}

	public class EpiBasePanel : UserControl
	{
		public string EpiGuid { get; set; }
		public Infragistics.Win.UltraWinDock.UltraDockManager TabDockManager { get; set; }
	}

	public class EpiDockManagerPanel : EpiBasePanel
	{
		protected Infragistics.Win.UltraWinDock.UltraDockManager baseDockManager;
		public string EpiSelectedSheet { get; set; }

		public EpiDockManagerPanel() { baseDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(); }
	}

	public class EpiTextBox : TextBox, ISupportInitialize
	{
		public string DBColumn { get; set; }
		/// <summary>View.Column that the client's form binds the box to.</summary>
		public string EpiBinding { get; set; }
		public string EpiGuid { get; set; }
		public string EpiLabel { get; set; }
		public Infragistics.Win.Appearance Appearance { set { Cursor = value.Cursor; } }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class EpiLabel : Label
	{
		public string EpiGuid { get; set; }
		public Infragistics.Win.Appearance Appearance
		{
			set { TextAlign = (System.Drawing.ContentAlignment)Enum.Parse(typeof(System.Drawing.ContentAlignment), "Middle" + value.TextHAlignAsString); }
		}
	}

	public class EpiGroupBox : GroupBox, ISupportInitialize
	{
		public string EpiGuid { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
