using System.Windows.Forms;
using Ice.Core;
using Ice.Lib.App;
using Xunit;

public class LockBoxTests
{
	[Fact]
	public void OpensTheProcess()
	{
		var form = new Launch().Start(new Session("open"));
		form.Show();
		Assert.Equal("", form.Controls.Find("txtGroupID", true)[0].Text);
		form.Close();
	}
}
