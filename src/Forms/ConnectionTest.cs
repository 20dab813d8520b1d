/*
 * A dialog that hosts a ConnectionTester. The test starts only after the form is shown, and the
 * tester can ask the form to close.
 */
using System.Windows.Forms;

using Telerik.WinControls.UI;

using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Utilities.Transfer;

using SelneNor.Win.TransferAutomation.Controls;

namespace SelneNor.Win.TransferAutomation.Forms
{
  public partial class ConnectionTest : RadForm
  {
    #region Constructor
    public ConnectionTest()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Only this constructor sets up the test and lets the tester close the form. The parameterless
    /// one keeps the designer's AllowClose of false.
    /// </summary>
    public ConnectionTest(LocationInfo info, FileListSearchParams criteria)
      : this()
    {
      connectionTesterMain.InitializeTest(info, criteria);
      connectionTesterMain.CloseRequested += OnCloseRequested;
      connectionTesterMain.AllowClose = true;
    }
    #endregion

    #region Private methods
    private void ConnectionTest_Shown(object sender, System.EventArgs e)
    {
      connectionTesterMain.StartTest();
    }

    private void OnCloseRequested()
    {
      Close();
    }
    #endregion
  }
}
