/*
 * Drives the LockBox form through its transaction. Open starts the launch with a new session,
 * shows the form, and then takes the transaction and the txtGroupID box from it. Checks read
 * GroupID from the first row of the ProcParam view, which is where the box and the service calls
 * meet. The proxy's Runs and AgentTasks are static and outlive each test, so tests look for their
 * own values instead of counting entries.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Erp.Proxy.Proc;
using Erp.UI.Proc.LockBoxProcess;
using Ice.Core;
using Ice.Lib.App;
using Ice.Lib.Framework;
using Xunit;

// Each test launches the process as the client does, with a user and groups of its own.
public class LockBoxTests : IDisposable
{
	private readonly Launch launch = new Launch();
	private Form form;
	private Transaction trans;
	private TextBox box;

	private void Open(string user)
	{
		form = launch.Start(new Session(user));
		// Show raises Load, which is where the form binds its text boxes, so before this call the
		// box does not follow the row.
		form.Show();
		trans = (Transaction)launch.lTrans;
		box = (TextBox)form.Controls.Find("txtGroupID", true).Single();
	}

	private EpiDataView View { get { return trans.EpiDataViews["ProcParam"]; } }
	private string Group { get { return (string)View.dataView[0]["GroupID"]; } }

	public void Dispose() { form?.Dispose(); }

	[Fact]
	public void OpeningGivesTheFormWithOneNewParameterRow()
	{
		Open("open1");
		Assert.IsType<LockBoxForm>(form);
		Assert.Single(View.dataView);
		Assert.Equal("", Group);
		Assert.Equal("", box.Text);
	}

	[Fact]
	public void OpeningWithoutSessionFailsAndConnectsNothing()
	{
		// The expected message is the bare key, because EpiString.GetString hands keys back
		// unchanged here.
		var exception = Assert.Throws<ApplicationException>(() => launch.Start(null));
		Assert.Equal("invalidSender", exception.Message);
		Assert.False(((EpiProcessTrans)launch.lTrans).EpiDataViews["ProcParam"].HasRow);
	}

	[Fact]
	public void GroupIdBoxAndRowFollowEachOther()
	{
		Open("group2");
		box.Text = "G2";
		Assert.Equal("G2", Group);
		trans.GroupID = "H2";
		Assert.Equal("H2", Group);
		Assert.Equal("H2", box.Text);
	}

	[Fact]
	public void SubmitRunsTheProcessWithTheTypedGroupAndOtherBindingsDoNothing()
	{
		Open("submit3");
		box.Text = "G3";
		trans.ButtonClick("ReportParam.Other");
		Assert.DoesNotContain(LockBoxImpl.Runs, run => (string)run.LockBoxParam.Rows[0]["GroupID"] == "G3");
		trans.ButtonClick("ReportParam.Submit");
		Assert.Contains(LockBoxImpl.Runs, run => (string)run.LockBoxParam.Rows[0]["GroupID"] == "G3");
	}

	[Fact]
	public void AgentTaskBringsItsGroupBackEvenIntoAnEmptyTable()
	{
		Open("agent4");
		box.Text = "G4";
		trans.SubmitToAgent("agent4", 4, 40);
		Assert.Equal("Erp.UIProc.LockBoxProcess", LockBoxImpl.AgentTasks[("agent4", 4, 40)].ProcessName);
		box.Text = "H4";
		trans.GetParamsFromAgent("agent4", 4, 40);
		Assert.Equal("G4", Group);
		Assert.Equal("G4", box.Text);

		trans.ClearDataSets();
		trans.GetParamsFromAgent("agent4", 4, 40);
		Assert.Equal("G4", Group);
		// Task 41 was never submitted, so the service returns a dataset with no rows, and the view
		// must still hold G4.
		trans.GetParamsFromAgent("agent4", 4, 41);
		Assert.Equal("G4", Group);
	}

	[Fact]
	public void DefaultsAreSavedGotAndRemoved()
	{
		Open("defaults5");
		box.Text = "A5";
		trans.SaveDefaults();
		box.Text = "B5";
		trans.GetDefaults();
		Assert.Equal("A5", Group);
		// SaveDefaults stored the copy under the session's user ID, so removing "defaults5" drops
		// it, and the next GetDefaults leaves C5 untouched.
		trans.RemoveDefaults("defaults5");
		box.Text = "C5";
		trans.GetDefaults();
		Assert.Equal("C5", Group);
	}

	[Fact]
	public void ProcessTaskDefinitionBringsTheSavedGroupBack()
	{
		Open("task6");
		box.Text = "T6";
		trans.SaveProcessTask();
		box.Text = "U6";
		trans.GetParamTaskDef();
		Assert.Equal("T6", Group);
	}

	[Fact]
	public void TokenListIsTheTypesTokensOrEmpty()
	{
		Open("tokens7");
		Assert.Equal("Today,Yesterday,Tomorrow", trans.GetTokenList("Date"));
		Assert.Equal("", trans.GetTokenList("Nothing"));
	}

	[Fact]
	public void ClearEmptiesTheParameterTable()
	{
		Open("clear8");
		box.Text = "G8";
		trans.ClearDataSets();
		Assert.False(View.HasRow);
		Assert.Equal("", box.Text);
	}
}
