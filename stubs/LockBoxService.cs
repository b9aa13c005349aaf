// Stand-in for the app server's LockBox process service and its proxy plumbing, which are not to be had
// here: the proxy serves each call itself, in memory, for the life of the process.
using System;
using System.Collections.Generic;
using System.Data;

namespace Epicor.ServiceModel.Channels
{
	public abstract class ImplBase
	{
		public Ice.Core.Session Session { get; set; }
		public string ServicePath { get; set; }
	}

	public abstract class ImplBase<TContract> : ImplBase
	{
		/// <summary>The contract's service path.</summary>
		public static readonly string UriPath = typeof(TContract).FullName.Replace('.', '/');
	}
}

namespace Erp.Proc
{
	public class LockBoxDataSet : DataSet
	{
		public LockBoxDataSet()
		{
			LockBoxParam = new LockBoxParamDataTable();
			Tables.Add(LockBoxParam);
		}

		public LockBoxParamDataTable LockBoxParam { get; }

		public class LockBoxParamDataTable : DataTable
		{
			public LockBoxParamDataTable() : base("LockBoxParam") { Columns.Add("GroupID", typeof(string)); }
			public int Count { get { return Rows.Count; } }
		}
	}
}

namespace Erp.Contracts
{
	using Erp.Proc;

	public interface LockBoxSvcContract
	{
		LockBoxDataSet GetNewParameters();
		void RunDirect(LockBoxDataSet ds);
		void SubmitToAgent(LockBoxDataSet ds, string agentID, long agentSchedNum, int agentTaskNum, string processName);
		LockBoxDataSet GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum);
		void SaveDefaults(LockBoxDataSet ds);
		void GetDefaults(LockBoxDataSet ds);
		void RemoveDefaults(string paramSetID);
		void SaveProcessTask(string processName, LockBoxDataSet ds);
		void GetParamTaskDef(LockBoxDataSet ds);
		string GetTokenList(string tokenDataType);
	}
}

namespace Erp.Proxy.Proc
{
	using Erp.Contracts;
	using Erp.Proc;

	public class LockBoxImpl : Epicor.ServiceModel.Channels.ImplBase<LockBoxSvcContract>, LockBoxSvcContract
	{
		/// <summary>The parameters of each run, in order.</summary>
		public static readonly List<LockBoxDataSet> Runs = new List<LockBoxDataSet>();
		public static readonly Dictionary<(string, long, int), (string ProcessName, LockBoxDataSet Params)> AgentTasks =
			new Dictionary<(string, long, int), (string ProcessName, LockBoxDataSet Params)>();
		private static readonly Dictionary<string, LockBoxDataSet> defaults = new Dictionary<string, LockBoxDataSet>();
		private static (string ProcessName, LockBoxDataSet Params) processTask;
		private static readonly Dictionary<string, string[]> tokens = new Dictionary<string, string[]>
		{
			{ "Date", new[] { "Today", "Yesterday", "Tomorrow" } },
		};

		public LockBoxDataSet GetNewParameters()
		{
			var ds = new LockBoxDataSet();
			ds.LockBoxParam.Rows.Add("");
			return ds;
		}

		/// <summary>
		/// The server's RunDirect carries out the process, but this one only keeps a copy of the
		/// parameters in Runs and writes a line to the console.
		/// </summary>
		public void RunDirect(LockBoxDataSet ds)
		{
			Runs.Add(Copy(ds));
			Console.WriteLine("LockBox process run for group " + ds.LockBoxParam.Rows[0]["GroupID"]);
		}

		public void SubmitToAgent(LockBoxDataSet ds, string agentID, long agentSchedNum, int agentTaskNum, string processName)
		{
			AgentTasks[(agentID, agentSchedNum, agentTaskNum)] = (processName, Copy(ds));
			Console.WriteLine("LockBox process submitted to agent " + agentID + " for group " + ds.LockBoxParam.Rows[0]["GroupID"]);
		}

		public LockBoxDataSet GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
		{
			(string, LockBoxDataSet Params) task;
			return AgentTasks.TryGetValue((agentID, agentSchedNum, agentTaskNum), out task) ? Copy(task.Params) : new LockBoxDataSet();
		}

		public void SaveDefaults(LockBoxDataSet ds) { defaults[Session.UserID] = Copy(ds); }

		public void GetDefaults(LockBoxDataSet ds)
		{
			LockBoxDataSet saved;
			if (defaults.TryGetValue(Session.UserID, out saved))
				CopyRow(saved, ds);
		}

		public void RemoveDefaults(string paramSetID) { defaults.Remove(paramSetID); }

		public void SaveProcessTask(string processName, LockBoxDataSet ds) { processTask = (processName, Copy(ds)); }

		public void GetParamTaskDef(LockBoxDataSet ds) { CopyRow(processTask.Params, ds); }

		public string GetTokenList(string tokenDataType)
		{
			string[] list;
			return tokens.TryGetValue(tokenDataType, out list) ? string.Join(",", list) : "";
		}

		private static LockBoxDataSet Copy(LockBoxDataSet ds)
		{
			var copy = new LockBoxDataSet();
			copy.Merge(ds);
			return copy;
		}

		private static void CopyRow(LockBoxDataSet from, LockBoxDataSet to)
		{
			to.LockBoxParam.Rows[0].ItemArray = from.LockBoxParam.Rows[0].ItemArray;
		}
	}
}
