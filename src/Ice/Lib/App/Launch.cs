/*
 * Creates a lockbox process transaction on launch, then a lockbox form built from it.
 */
namespace Ice.Lib.App
{
    public class Launch : Ice.Lib.Framework.EpiBaseLaunch
    {
        protected override void InitializeLaunch()
        {
            this.lTrans = new Erp.UI.Proc.LockBoxProcess.Transaction(this);
            // The transaction must exist first because the form is constructed from it.
            this.lForm = new Erp.UI.Proc.LockBoxProcess.LockBoxForm(lTrans);
        }
    }
}
