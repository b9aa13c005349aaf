using System;
using System.Windows;
using System.Data;

using Ice.Core;
using Ice.Lib.Framework;

using Erp.Proc;

namespace Erp.Adapters
{
	/// <summary>
	/// Descripción breve de LockBoxAdapter.
	/// </summary>
	public class LockBoxAdapter
	{
		/// <summary>
		/// Null until BOConnect succeeds; every call except clearData goes through it.
		/// </summary>
		private Erp.Proxy.Proc.LockBoxImpl procBO;
		private Erp.Proc.LockBoxDataSet procData;
		private object sender;
		private bool isConnected;
		
		/// <summary> Constructor 
		/// for the lockbox process adapter
		/// </summary>
		public LockBoxAdapter(object Sender)
		{
			// Created up front so ReportData can be bound before any connection exists.
			procData = new Erp.Proc.LockBoxDataSet();
			sender = Sender;
			isConnected = false;
		}
				#region Properties
		/// <summary> Gets the process parameter data (use it to bind UI) 
		/// </summary>
		public Erp.Proc.LockBoxDataSet ReportData
		{
			get { return procData; }
		}

		public object Sender
		{
			get { return sender; }
		}
		#endregion Properties

		/// <summary> Clear all loaded dataset
		/// </summary>
		public void clearData()
		{
			procData.Clear();
		}

		/// <summary> Connects to Business Objects
		/// creates the service proxy for the sender's session
		/// </summary>
		/// <returns>Load successful</returns>
		public bool BOConnect()
		{
			// Repeat calls reuse the existing proxy.
			if (isConnected)
				return true;
			bool success = true;
			// A sender without a session throws; every failure is rethrown, so a normal return is
			// always true.
			try
			{
				//First, make sure that our sender has an established session.
				if (sender != null && sender.GetType().GetInterface("ILaunch") != null &&
					((ILaunch)sender).Session != null)
				{
					Ice.Core.Session session = (Ice.Core.Session)((ILaunch)sender).Session;
					procBO = Ice.Lib.Framework.WCFServiceSupport.CreateImpl<Erp.Proxy.Proc.LockBoxImpl>(session, Epicor.ServiceModel.Channels.ImplBase<Erp.Contracts.LockBoxSvcContract>.UriPath);
				}
				else
					throw new ApplicationException(EpiString.GetString("invalidSender"));
				//We're connected, allow for the caching mechanism to be consulted.
				isConnected = true;
			}
			catch
			{
				success = false;
				throw;
			}
			return success;
		}

		/// <summary> Get New parameters for Reports
		/// </summary>
		public bool GetNewParameters()
		{
			Erp.Proc.LockBoxDataSet tempProcData; 
			bool success=true;
			try
			{
				// Cleared before the server call, so a failed call leaves the parameter table
				// empty.
				procData.Clear();
				tempProcData = procBO.GetNewParameters();
				// preserveChanges false lets server values overwrite local ones; columns unknown
				// to the local schema are dropped.
				procData.Merge(tempProcData, false, System.Data.MissingSchemaAction.Ignore);
			}
			catch
			{
				success = false;
				throw;
			}
			return success;
		}

		/// <summary> Get parameters from a scheduled agent task
		/// </summary>
		public bool GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
		{
			Erp.Proc.LockBoxDataSet tempProcData; 
			bool success=true;
			try
			{
				tempProcData = procBO.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);

				// Fetched parameters replace local data only when they hold a LockBoxParam row;
				// an empty fetch leaves local data as it is.
				if( tempProcData.LockBoxParam.Count > 0 )
				{
					procData.Clear();
					procData.Merge(tempProcData, false, System.Data.MissingSchemaAction.Ignore);
				}
			}
			catch
			{
				success = false;
				throw;
			}
			return success;
		}

		/// <summary> Get the token list for a data type
		/// </summary>
		public string GetTokenList(string tokenDataType)
		{
			string tokenList = "";
			try
			{
				tokenList = procBO.GetTokenList(tokenDataType);
			}
			catch
			{
				throw;
			}
			return tokenList;
		}
		/// <summary> RunDirect to start Report
		/// </summary>
		public bool RunDirect()
		{
			bool success = true;
			try
			{
				// The whole dataset, including GroupID, is sent as the run's parameters.
				procBO.RunDirect(procData);
			}
			catch
			{
				success = false;
				throw;
			}
			return success;
		}

		/// <summary> SubmitToAgent to Submit to Agent
		/// </summary>
		public bool SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
		{
			bool success = true;
			try
			{
				// Uses the same process name as SaveProcessTask.
				procBO.SubmitToAgent(procData, agentID, agentSchedNum, agentTaskNum, "Erp.UIProc.LockBoxProcess" );
			}
			catch
			{
				success = false;
				throw;
			}
			return success;
		}


		/// <summary> SaveDefaults
		/// </summary>
		public bool SaveDefaults()
		{
			bool success = true;
			try
			{
				procBO.SaveDefaults(procData);
			}
			catch
			{
				success = false;
				throw;
			}
			return success;
		}

		/// <summary> Get Defaults
		/// </summary>
		public bool GetDefaults()
		{
			bool success = true;
			try
			{
				// Unlike GetNewParameters, no Clear or Merge happens here; procData is handed to
				// the service as is.
				procBO.GetDefaults(procData);
			}
			catch
			{
				success = false;
				throw;
			}
			return success;
		}

		/// <summary> Remove Defaults
		/// </summary>
		public bool RemoveDefaults(string paramSetID)
		{
			bool success = true;
			try
			{
				procBO.RemoveDefaults(paramSetID);
			}
			catch
			{
				success = false;
				throw;
			}
			return success;
		}

		/// <summary> SaveProcessTask
		/// </summary>
		public bool SaveProcessTask()
		{
			bool success = true;
			try
			{
				procBO.SaveProcessTask("Erp.UIProc.LockBoxProcess", procData);
			}
			catch
			{
				success = false;
				throw;
			}
			return success;
		}

		/// <summary> GetParamTaskDef
		/// </summary>
		public bool GetParamTaskDef()
		{
			bool success = true;
			try
			{
				procBO.GetParamTaskDef(procData);
			}
			catch
			{
				success = false;
				throw;
			}
			return success;
		}

	}
}
