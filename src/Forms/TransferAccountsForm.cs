/*
 * Shows the transfer accounts in a grid and lets the user add, edit, validate, save and delete
 * them, with a details panel for password or key authentication. Populate loads every account row
 * through a one-slot ThreadManager. Selecting a row shows that account from the _InstancedAccounts
 * cache, or fetches it through _CurrentManager and caches it when the fetch completes. Edits to
 * the grid or the details panel change the cached account and set its Modified flag. That flag
 * drives row formatting, validation, the background save and the close prompt. New rows get
 * negative ids until SaveCompleted copies the saved id into the grid, and validation messages are
 * kept per account id in _MessageContainer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

using SelneNor.Common;
using SelneNor.Common.Logging;
using SelneNor.Common.Threading;
using SelneNor.Data;
using SelneNor.Data.TransferAutomation;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.TransferAutomation.Rules;
using SelneNor.Win.TransferAutomation.Properties;
using SelneNor.Win.UI;
using SelneNor.Win.UI.Templates;
using SelneNor.Utilities.Transfer;

namespace SelneNor.Win.TransferAutomation.Forms
{
    public partial class TransferAccountsForm : FormContainer
    {
        #region EventArgs

        #region Declarations
        public delegate void TransferAccountHandler(TransferAccount account);
        /// <summary>
        /// Created and Modified are raised from SaveModifiedObjects inside the save task, so
        /// handlers run on that task's thread. Removed is raised from RemoveAccount on the UI
        /// thread.
        /// </summary>
        public event TransferAccountHandler AccountCreated;
        public event TransferAccountHandler AccountModified;
        public event TransferAccountHandler AccountRemoved;
        #endregion

        #endregion

        #region Class Declarations

        /// <summary>
        /// Accounts fetched or added in this session. A grid row that was never selected has no
        /// entry here, so only cached accounts can be marked modified, validated, saved or counted
        /// by the close prompt.
        /// </summary>
        private List<TransferAccount> _InstancedAccounts;
        /// <summary>
        /// The account shown in the details panel. It is null while its fetch is pending or after
        /// removal, and the edit handlers return early when it is null.
        /// </summary>
        private TransferAccount _CurrentAccount;
        /// <summary>
        /// Set between UserAddingRow and UserAddedRow so that UserAccountSelectedAction ignores row
        /// changes while a new row is being committed.
        /// </summary>
        private bool _UserAddingRow;
        /// <summary>
        /// Manager for the fetch of the selected account. CancelClose refuses to close while it is
        /// running.
        /// </summary>
        private ThreadManager _CurrentManager;
        /// <summary>
        /// The continuation of the save. CancelClose waits for it, so it covers both the save and
        /// SaveCompleted.
        /// </summary>
        private Task _SaveTask;
        /// <summary>
        /// Validation messages keyed by account id, rebuilt by every ValidateTransferAccounts call.
        /// RowFormatting highlights rows that have a key, and CheckForValidationMessages shows the
        /// message text.
        /// </summary>
        private MessageContainer<int> _MessageContainer;
        private RadDropDownMenu _UserContextMenu;
        /// <summary>
        /// Icons for radLabelPasswordMatch, resized once here and reused by SetPasswordDisplay.
        /// </summary>
        private Image _OkImage = Visual.ResizeImage(Resources.OK, new Size(18, 18));
        private Image _WarningImage = Visual.ResizeImage(Resources.Warning, new Size(18, 18));

        #endregion

        #region Initialization

        /// <summary>
        /// InitializeComponent must run first because InitializeValues reads grid columns and the
        /// handlers depend on the controls it creates.
        /// </summary>
        public TransferAccountsForm()
            : base()
        {
            InitializeComponent();
            InitializeValues();
            InitializeContextMenus();
        }

        /// <summary>
        /// Registers the initial toolbar state. Edit and Delete stay disabled until
        /// ToggleEditButtons sees a data row. The method also binds the account type choices and
        /// creates the cache and message container. An exception is logged and the form still
        /// opens.
        /// </summary>
        protected override void InitializeValues()
        {
            try
            {
                base.FormProperties = RegisteredForms.GetFormProperty(Program.ProductId(), "UserAccounts");
                base.FormProperties.TitleDisplayFormat = TitleDisplayFormat.TitleOnly;
                base.PromptOnClose = true;
                base.UpdateToolbarStateOnFocus = true;

                Logger.WriteToLog(LogLevel.Information, "Loading form [" + base.FormProperties.Title + "]");

                //Set the sent toolbar buttons/strip states:
                StoreStripState("", "EditStrip", visible: true, enabled: true, checked_on: false);
                StoreStripState("", "MainStrip", visible: true, enabled: true, checked_on: false);
                StoreStripState("", "ProcStrip", visible: false, enabled: false, checked_on: false);

                StoreButtonState("", "EditStrip", "Add", text: "Add", enabled: true, visible: true, checked_on: false);
                StoreButtonState("", "EditStrip", "Edit", text: "Edit", enabled: false, visible: true, checked_on: false);
                StoreButtonState("", "EditStrip", "Delete", text: "Delete", enabled: false, visible: true, checked_on: false);
                StoreButtonState("", "EditStrip", "Run", text: "Run", enabled: false, visible: false, checked_on: false);
                StoreButtonState("", "EditStrip", "DeleteSeparator", text: "", enabled: false, visible: false, checked_on: false);

                // The combo column uses the enum name for both value and display, so AcctType
                // cells hold name strings, which the handlers parse back with Converter.GetEnum.
                GridViewComboBoxColumn type_column = (GridViewComboBoxColumn)radGridViewUsers.Columns["AcctType"];
                type_column.ValueMember = "AcctType";
                type_column.DisplayMember = "AcctType";
                type_column.DataSource = Converter.GetEnumData<AccountType>("AcctTypeId", "AcctType").Tables[0].DefaultView;

                _InstancedAccounts = new List<TransferAccount>();
                _MessageContainer = new MessageContainer<int>();
            }
            catch (Exception e)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to initialize form [" + base.FormProperties.Title + "]", e);
            }
        }


        #region ContextMenus

        /// <summary>
        /// Add must stay at index 0, because radGridViewUsers_ContextMenuOpening enables or
        /// disables Items[0] as the Add entry.
        /// </summary>
        private void InitializeContextMenus()
        {
            _UserContextMenu = new RadDropDownMenu();
            RadMenuItem add_user = new RadMenuItem("Add");
            add_user.Image = Visual.ResizeImage(Resources.Add, new Size(18, 18));
            add_user.Click += AddAccount_Click;
            _UserContextMenu.Items.Add(add_user);

            RadMenuItem delete_user = new RadMenuItem("Remove");
            delete_user.Image = Visual.ResizeImage(Resources.Remove, new Size(18, 18));
            delete_user.Click += RemoveAccount_Click;
            _UserContextMenu.Items.Add(delete_user);
        }

        #endregion

        #endregion

        #region Populating Data

        /// <summary>
        /// LoadUsers fills slot 0 on a worker thread, and Populate_Completed binds the result. This
        /// manager is not stored in _CurrentManager, so CancelClose does not wait for it.
        /// </summary>
        public override void Populate()
        {
            ThreadManager populate_manager = new ThreadManager(1);
            populate_manager.Completed += Populate_Completed;
            populate_manager.BeginInvoke(populate_manager, 0, null, LoadUsers);
        }

        #endregion

        #region Closing

        /// <summary>
        /// Returns true to keep the form open. The checks run in order: a running account fetch, an
        /// unfinished save, then unsaved modifications, where the prompt defaults to No. When none
        /// blocks, the fetch manager is released and the save task disposed. Any exception is
        /// logged and the form still closes.
        /// </summary>
        public override bool CancelClose()
        {
            try
            {
                if (_CurrentManager != null && _CurrentManager.IsRunning)
                {
                    base.DisplayNotificationMessage(NotificationIcon.Notice, null, "Information", "All processes must complete before screen can close. Please wait a moment and try again.");
                    return true;
                }

                if (_SaveTask != null && !_SaveTask.IsCompleted)
                {
                    base.DisplayNotificationMessage(NotificationIcon.Notice, null, "Information", "Screen is saving data. All processes must complete before screen can close. Please wait a moment and try again.");
                    return true;
                }

                if (_InstancedAccounts.Any(x => x.Modified))
                {
                    int modified_count = _InstancedAccounts.Count(x => x.Modified);
                    // With 1 modified account the text is "1 transfer account was modified...";
                    // with 3 it is "3 transfer accounts were modified...".
                    string message = modified_count.ToString() + " transfer account" + (modified_count > 1 ? "s were " : " was ") + "modified but not yet saved. Are you sure you want to close this screen?";
                    if (MessageBox.Show(message, "Prompt - " + FormProperties.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return true;
                }

                if (_CurrentManager != null)
                    _CurrentManager.Release();

                _CurrentManager = null;

                if (_SaveTask != null)
                    _SaveTask.Dispose();

                _SaveTask = null;
            }
            catch (Exception e)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to close form [" + base.FormProperties.Title + "]", e);
            }

            Logger.WriteToLog(LogLevel.Information, "Closing form [" + base.FormProperties.Title + "]");
            return false;
        }

        #endregion

        #region Commands

        #region Add, Edit, Delete, Save

        /// <summary>
        /// Moves to the grid's new-row line and opens its Username editor. Committing that row goes
        /// through radGridViewUsers_UserAddingRow.
        /// </summary>
        protected override void CommandAdd()
        {
            try
            {
                radGridViewUsers.CurrentRow = radGridViewUsers.MasterView.TableAddNewRow;
                radGridViewUsers.CurrentRow.Cells["Username"].BeginEdit();
            }
            catch (Exception e)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to select new row.", e);
            }
        }

        protected override void CommandEdit()
        {
            try
            {
                if (RowSelected(radGridViewUsers))
                    radGridViewUsers.CurrentRow.Cells["Username"].BeginEdit();
            }
            catch (Exception e)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to edit selected row.", e);
            }
        }

        /// <summary>
        /// RemoveAccount makes its own loading, selection and current-account checks, and decides
        /// whether a prompt is needed.
        /// </summary>
        protected override void CommandDelete()
        {
            if (RowSelected(radGridViewUsers))
                RemoveAccount();
        }

        /// <summary>
        /// Saves only when every modified cached account passes validation. Otherwise it selects
        /// the first grid row whose id has a validation message, scrolls to it and shows that
        /// message.
        /// </summary>
        protected override void CommandSave()
        {
            try
            {
                if (ValidateTransferAccounts())
                {
                    base.CloseValidationMessage();
                    base.DisplayNotificationMessage(NotificationIcon.Waiting, null, "", "Saving data...please wait...");

                    // The save runs off the UI thread. SaveCompleted runs as its continuation on
                    // the UI thread, and CancelClose checks this task so the screen cannot close
                    // until both have finished.
                    _SaveTask = Task.Factory.StartNew(SaveModifiedObjects).ContinueWith(SaveCompleted, TaskScheduler.FromCurrentSynchronizationContext());
                }
                else
                {
                    foreach (GridViewRowInfo row in radGridViewUsers.Rows)
                        if (_MessageContainer.ContainsKey((int)row.Cells["AcctId"].Value))
                        {
                            radGridViewUsers.CurrentRow = row;
                            radGridViewUsers.TableElement.EnsureRowVisible(row);
                            break;
                        }

                    // If no row had a message, the current row is unchanged, and
                    // CheckForValidationMessages shows its message or closes the validation panel.
                    CheckForValidationMessages((int)radGridViewUsers.CurrentRow.Cells["AcctId"].Value);
                }
            }
            catch (Exception e)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to save changes.", e);
            }
        }

        #region Validate

        /// <summary>
        /// Checks only modified cached accounts and sets each row's Image cell to a warning or user
        /// icon. Unmodified accounts keep their icons and get no message. Messages are cleared
        /// first so earlier failures do not linger. Returns true when no account failed.
        /// </summary>
        private bool ValidateTransferAccounts()
        {
            Logger.WriteToLog(LogLevel.Information, "Validating user accounts");
            bool has_message = false;

            TransferAccountRules rules = new TransferAccountRules();
            Image warning_icon = Visual.ResizeImage(Resources.Warning, new Size(18, 18));
            Image success_icon = Visual.ResizeImage(Resources.User, new Size(18, 18));

            _MessageContainer.ClearMessages();

            foreach (TransferAccount account in _InstancedAccounts)
                if (account.Modified)
                {
                    // Looks up the row by AcctId, which for an unsaved account is its negative
                    // temporary id.
                    GridViewRowInfo row = radGridViewUsers.Rows.First(x => (int)x.Cells["AcctId"].Value == account.UniqueId);

                    if (!rules.HasRequiredFields(account))
                    {
                        row.Cells["Image"].Value = warning_icon;
                        // The message text is the rules' messages joined with a single space.
                        _MessageContainer.AddMessage(account.UniqueId, NotificationIcon.Warning, null, "", rules.Messages(" "));

                        Logger.WriteToLog(LogLevel.Warning, account.AcctType.ToString() + " user account [" + account.Username + "] failed validation: " + rules.Messages(" "));
                        has_message = true;
                    }
                    else
                    {
                        Logger.WriteToLog(LogLevel.Warning, account.AcctType.ToString() + " user account [" + account.Username + "] passed validation");
                        row.Cells["Image"].Value = success_icon;
                    }

                    // Invalidating makes RowFormatting run again, so the row picks up the warning
                    // style from the new message state.
                    row.InvalidateRow();
                }
                else
                    Logger.WriteToLog(LogLevel.Warning, account.AcctType.ToString() + " user account [" + account.Username + "] not modified");

            return !has_message;
        }

        #endregion

        #endregion

        /// <summary>
        /// These three helpers raise the public events only when a handler is attached.
        /// </summary>
        private void OnTransferAccountCreated(TransferAccount account)
        {
            if (AccountCreated != null)
                this.AccountCreated(account);
        }

        private void OnTransferAccountRemoved(TransferAccount account)
        {
            if (this.AccountRemoved != null)
                this.AccountRemoved(account);
        }

        private void OnTransferAccountModified(TransferAccount account)
        {
            if (this.AccountModified != null)
                this.AccountModified(account);
        }


        #region PrivateMethods

        #region Save

        /// <summary>
        /// Runs inside the save task. Whether an account is new is decided before Save, from a
        /// UniqueId below 1, which every row added in this session has. If Save throws, the loop
        /// stops, the remaining accounts stay unsaved and the task is faulted.
        /// </summary>
        private void SaveModifiedObjects()
        {
            foreach (TransferAccount account in _InstancedAccounts.Where(x => x.Modified == true))
            {
                Logger.WriteToLog(LogLevel.Information, "Saving " + account.AcctType.ToString() + " user account [" + account.Username + "]");
                bool new_object = account.UniqueId < 1;

                Program.AppInterfaceContainer.AccountRepository.Save(account);

                if (new_object) { OnTransferAccountCreated(account); } else { OnTransferAccountModified(account); }
            }
        }

        /// <summary>
        /// Runs as the save continuation on the UI thread, whether the save succeeded or faulted.
        /// On a fault it reports the flattened exception and leaves that notification open.
        /// </summary>
        private void SaveCompleted(Task task)
        {
            try
            {
                if (task.Exception != null)
                {
                    Logger.WriteToLog(LogLevel.Error, "Error saving one or more jobs", task.Exception.Flatten());
                    base.DisplayNotificationMessage(NotificationIcon.Error, null, "Error Saving Job(s)", Formatting.FormatErrorMessage(task.Exception.Flatten()));
                }

                foreach (TransferAccount account in _InstancedAccounts)
                    if (account.Modified)
                    {
                        // Rows are matched by username and type text rather than AcctId, because
                        // an added row still holds its negative temporary id. For example, a new
                        // SFTP row "bob" with AcctId -2 is matched, and its AcctId becomes the
                        // account's UniqueId after the save.
                        GridViewRowInfo row = radGridViewUsers.Rows.FirstOrDefault(x => x.Cells["Username"].Value.ToString() == account.Username && x.Cells["AcctType"].Value.ToString() == account.AcctType.ToString());
                        // Only rows with a negative id take the saved id; rows that were already
                        // saved keep their id.
                        if (row != null && (int)row.Cells["AcctId"].Value < 0)
                            row.Cells["AcctId"].Value = account.UniqueId;

                        // Modified stays set when the save task faulted, so the accounts are
                        // still shown as unsaved and saved again next time.
                        account.Modified = task.Exception != null;

                        if (row != null)
                            row.InvalidateRow();
                    }

                // On success the waiting notification is replaced by a status text.
                if (task.Exception == null)
                {
                    base.CloseNotificationMessage();
                    base.DisplayStatusText("Save completed");
                }
            }
            catch (Exception e)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to synchronize saved accounts.", e);
                base.DisplayNotificationMessage(NotificationIcon.Error, null, "Save Error", e.Message);
            }
        }

        #endregion

        #region Populate

        /// <summary>
        /// May be raised off the UI thread; nothing is done when the form has already unloaded.
        /// </summary>
        private void Populate_Completed(ThreadManager manager)
        {
            if (base.IsUnloaded())
                return;

            if (this.InvokeRequired)
                BeginInvoke(new ManagerInstanceHandler(PopulateCompleted_Impl), manager);
            else
                PopulateCompleted_Impl(manager);
        }

        /// <summary>
        /// Clears the data source before binding so the grid drops old rows, then binds table 0 of
        /// the loaded DataSet. The finally block releases the manager and clears IsLoading, which
        /// the edit, validation and context menu handlers check before doing anything.
        /// </summary>
        private void PopulateCompleted_Impl(ThreadManager manager)
        {
            try
            {
                using (radGridViewUsers.DeferRefresh())
                    radGridViewUsers.DataSource = null;

                if (manager.HasData(0))
                {
                    using (radGridViewUsers.DeferRefresh())
                        radGridViewUsers.DataSource = ((DataSet)manager.GetData(0)).Tables[0].DefaultView;

                    // Sets or clears the grid's empty text based on the new row count.
                    DisplayNoUsersText();
                }
                else
                    base.DisplayNotificationMessage(NotificationIcon.Connection, Resources.Connection, "No Data Loaded", "Unable to retrieve data. Please refresh to try again or verify connection settings.");
            }
            catch (Exception e)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to load form.", e);
            }
            finally
            {
                manager.Release();
                base.IsLoading = false;
            }
        }

        /// <summary>
        /// Worker for Populate. It adds an Image column to the account table and gives every row
        /// the same user icon, which validation later replaces per row. On an exception no data is
        /// stored and success is reported as false, so PopulateCompleted_Impl shows the "No Data
        /// Loaded" message.
        /// </summary>
        private void LoadUsers(ThreadManager manager, int index, object[] args)
        {
            bool successful = false;

            try
            {
                DataSet result = Program.AppInterfaceContainer.AccountRepository.GetAllAsDataSet();
                result.Tables[0].Columns.Add("Image", typeof(Image));

                Image image = Visual.ResizeImage(Resources.User, new Size(18, 18));
                foreach (DataRow row in result.Tables[0].Rows)
                    row["Image"] = image;

                manager.SetData(index, result);
                successful = true;
            }
            catch
            {
                if (base.IsUnloaded())
                    return;
            }
            finally
            {
                manager.UpdateThreadIndex(index, successful);
            }
        }

        #endregion

        #region Toggles
        /// <summary>
        /// Both radio buttons raise this, and only the button turning on acts, so each switch is
        /// handled once. The panels are swapped even while loading. The account is changed only
        /// when the user toggles, not when LoadUserInformation sets the radios.
        /// </summary>
        private void radRadioButtonPasswordType_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            try
            {
                if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    if (radRadioButtonPassword.IsChecked)
                    {
                        radPanelPassword.BringToFront();
                        radPanelPassword.Visible = true;
                        radPanelKey.Visible = false;
                    }
                    else
                    {
                        radPanelKey.BringToFront();
                        radPanelKey.Visible = true;
                        radPanelPassword.Visible = false;
                    }

                    if (base.IsLoading)
                        return;

                    _CurrentAccount.UsePassword = radRadioButtonPassword.IsChecked;
                    _CurrentAccount.Modified = true;
                    radGridViewUsers.CurrentRow.InvalidateRow();
                }
            }
            catch (Exception e)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to toggle password UI.", e);
            }
        }
        #endregion

        #endregion

        #region Grid Event Handlers
        /// <summary>
        /// Rejects a Username or AcctType value that would duplicate another account's name and
        /// type. It rebuilds an account list from a copy of the bound table and builds a test
        /// account from the edited row plus the new value. For example, changing row 5's username
        /// to " bob " on an FTP row tests id 5, "bob", FTP against every row.
        /// </summary>
        private void radGridViewUsers_CellValidating(object sender, CellValidatingEventArgs e)
        {
            try
            {
                if (base.IsLoading)
                {
                    base.DisplayNotificationMessage(NotificationIcon.Notice, null, "Information", "Form is still loading, please wait...");
                    e.Cancel = true;
                }
                else if (e.Column == radGridViewUsers.Columns["Username"] || e.Column == radGridViewUsers.Columns["AcctType"])
                {
                    if (e.Value != null)
                    {
                        List<TransferAccount> accounts = new List<TransferAccount>();
                        // Reads the whole bound table rather than the cache, because accounts that
                        // were never selected are not in _InstancedAccounts.
                        DataTable account_table = ((DataView)radGridViewUsers.DataSource).Table.Copy();

                        TransferAccount test_account = new TransferAccount();
                        TransferAccountRules rules = new TransferAccountRules();

                        foreach (DataRow source_row in account_table.Rows)
                        {
                            TransferAccount account = new TransferAccount();
                            account.UniqueId = (int)source_row["AcctId"];
                            account.Username = source_row["Username"].ToString();
                            account.AcctType = Converter.GetEnum<AccountType>(source_row["AcctType"].ToString(), true);

                            accounts.Add(account);
                        }

                        // The new-row line has a RowIndex of -1, so a new candidate keeps the
                        // default id and reads no id cell.
                        if (e.RowIndex > -1)
                            test_account.UniqueId = (int)e.Row.Cells["AcctId"].Value;

                        if (e.Column == radGridViewUsers.Columns["Username"])
                            test_account.Username = Convert.ToString(e.Value).Trim();
                        else
                            test_account.Username = Convert.ToString(e.Row.Cells["Username"].Value).Trim();

                        if (e.Column == radGridViewUsers.Columns["AcctType"])
                            test_account.AcctType = Converter.GetEnum<AccountType>(e.Value.ToString(), true);
                        else if (Convert.ToString(e.Row.Cells["AcctType"].Value) != "")
                            test_account.AcctType = Converter.GetEnum<AccountType>(e.Row.Cells["AcctType"].Value.ToString(), true);

                        if (rules.HasExistingMatch(test_account, accounts))
                        {
                            base.DisplayValidationMessage(NotificationIcon.Error, null, "User Account", "A user already exists with the same name/account type specified.");
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (e.RowIndex > -1)
                    {
                        base.DisplayValidationMessage(NotificationIcon.Error, null, "User Account Listing", "Username cannot be blank.");
                        e.Cancel = true;
                        return;
                    }

                    // Reached on any accepted Username or AcctType value, so a duplicate or blank
                    // error shown earlier is cleared.
                    base.CloseValidationMessage();
                }
            }
            catch (Exception e2)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to validate account input cell data.", e2);
            }
        }
        /// <summary>
        /// Copies a committed Username or AcctType into _CurrentAccount and marks it modified. This
        /// assumes the changed row is the one shown in the details panel. A type change re-runs
        /// SetPasswordTypeSelection, because only SFTP allows key authentication.
        /// </summary>
        private void radGridViewUsers_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            try
            {
                if (base.IsLoading)
                    return;

                if (e.RowIndex > -1 && e.Value != null && _CurrentAccount != null)
                {
                    if (e.Column == radGridViewUsers.Columns["Username"])
                    {
                        _CurrentAccount.Username = e.Value.ToString().Trim();
                        _CurrentAccount.Modified = true;
                    }
                    else if (e.Column == radGridViewUsers.Columns["AcctType"])
                    {
                        _CurrentAccount.AcctType = Converter.GetEnum<AccountType>(e.Value.ToString(), true);
                        _CurrentAccount.Modified = true;
                        SetPasswordTypeSelection();
                    }

                    e.Row.InvalidateRow();
                }
            }
            catch (Exception e2)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to update cached account object.", e2);
            }
        }
        /// <summary>
        /// While loading, no menu is shown. The row header keeps the grid's own menu with its
        /// Delete entry collapsed. Column and table headers keep their default menus, and every
        /// other element gets _UserContextMenu.
        /// </summary>
        private void radGridViewUsers_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            try
            {
                if (base.IsLoading)
                {
                    e.ContextMenu = null;
                    return;
                }

                //Hide the Delete option in the row header context menu
                if (e.ContextMenuProvider.GetType() == typeof(Telerik.WinControls.UI.GridRowHeaderCellElement))
                {
                    foreach (RadItem itm in e.ContextMenu.Items)
                        if (itm.Text.Contains("Delete"))
                            itm.Visibility = ElementVisibility.Collapsed;
                }
                else if (e.ContextMenuProvider.GetType() != typeof(GridHeaderCellElement) && e.ContextMenuProvider.GetType() != typeof(GridTableHeaderCellElement))
                {
                    // Add is enabled only while a data row is selected.
                    _UserContextMenu.Items[0].Enabled = RowSelected(radGridViewUsers); //Set ENABLED option for ADD
                    e.ContextMenu = _UserContextMenu;
                }

             
            }
            catch (Exception e2)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to open account context menu.", e2);
            }
        }
        /// <summary>
        /// Updates the toolbar for the new row, then shows or fetches the matching account.
        /// </summary>
        private void radGridViewUsers_CurrentRowChanged(object sender, CurrentRowChangedEventArgs e)
        {
            try
            {
                this.ToggleEditButtons(e.CurrentRow);
                this.UserAccountSelectedAction();
            }
            catch (Exception e2)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to load selected account information.", e2);
            }
        }

        /// <summary>
        /// Add is enabled on any row except the new-row line, while Edit and Delete are enabled
        /// only on data rows. A null row leaves the stored states unchanged.
        /// </summary>
        private void ToggleEditButtons(GridViewRowInfo row)
        {
            if (row != null)
            {
                StoreButtonState("", "EditStrip", "Add", text: "Add", enabled: (row.GetType() != typeof(GridViewNewRowInfo)), visible: true, checked_on: true);
                StoreButtonState("", "EditStrip", "Edit", text: "Edit", enabled: (row.GetType() == typeof(GridViewDataRowInfo)), visible: true, checked_on: true);
                StoreButtonState("", "EditStrip", "Delete", text: "Delete", enabled: (row.GetType() == typeof(GridViewDataRowInfo)), visible: true, checked_on: true);
            }
        }

        /// <summary>
        /// The details group is enabled only while a row is selected. A cached account is shown at
        /// once; otherwise a fetch of that id starts in slot 0 and AccountManager_Completed shows
        /// it.
        /// </summary>
        private void UserAccountSelectedAction()
        {
            if (_UserAddingRow)
                return;

            radGroupBoxUser.Enabled = RowSelected(radGridViewUsers);

            if (RowSelected(radGridViewUsers))
            {
                int id = (int)radGridViewUsers.CurrentRow.Cells["AcctId"].Value;
                CheckForValidationMessages(id);

                if (_InstancedAccounts.Any(x => x.UniqueId == id))
                    LoadUserInformation(_InstancedAccounts.FirstOrDefault(x => x.UniqueId == id));
                else
                {
                    base.CloseNotificationMessage();

                    // Until the fetch completes no account is current, so edits and deletes do
                    // not reach the earlier row's account.
                    _CurrentAccount = null;

                    if (_CurrentManager != null && _CurrentManager.IsRunning)
                    {
                        // Completed is detached before aborting so that a late result from the old
                        // fetch cannot be shown. Aborted stays attached so the old manager is
                        // still released.
                        _CurrentManager.Completed -= AccountManager_Completed;
                        _CurrentManager.Abort();
                    }

                    _CurrentManager = new ThreadManager(1);
                    _CurrentManager.Completed += AccountManager_Completed;
                    _CurrentManager.Aborted += AccountManager_Aborted;
                    _CurrentManager.BeginInvoke(_CurrentManager, 0, new object[] { id }, LoadUserData);
                }
            }
        }

        /// <summary>
        /// Shows the stored validation message for the id, titled with the current row's username
        /// and type, or closes the validation panel when there is none.
        /// </summary>
        private void CheckForValidationMessages(int id)
        {
            MessageData data = _MessageContainer.GetMessage(id);

            if (data != null)
                base.DisplayValidationMessage(NotificationIcon.Warning, null, radGridViewUsers.CurrentRow.Cells["Username"].Value.ToString() + " (" + radGridViewUsers.CurrentRow.Cells["AcctType"].Value.ToString() + ")", data.Text);
            else
                base.CloseValidationMessage();
        }

        /// <summary>
        /// Worker for a single account fetch; the account id arrives in args[0]. On failure an
        /// error notification is shown and false is reported, so AccountManager_Completed neither
        /// caches nor displays anything.
        /// </summary>
        private void LoadUserData(ThreadManager manager, int index, object[] args)
        {
            bool successful = false;

            try
            {
                manager.SetData(index, Program.AppInterfaceContainer.AccountRepository.GetByUniqueId((int)args[0]));
                successful = true;
            }
            catch (Exception e)
            {
                base.DisplayNotificationMessage(NotificationIcon.Error, null, "Error Retrieving Data - " + e.GetType().ToString(), UIHelper.FormatErrorMessage(e));
            }
            finally
            {
                manager.UpdateThreadIndex(index, successful);
            }
        }

        private void AccountManager_Completed(ThreadManager manager)
        {
            // Completed is raised off the UI thread, so the cache and display work are
            // marshalled back to the form.
            if (this.InvokeRequired)
            {
                BeginInvoke(new ManagerInstanceHandler(AccountManager_Completed), manager);
                return;
            }

            if (manager.ThreadSuccess())
            {
                TransferAccount account = (TransferAccount)manager.GetData(0);
                // The same account may finish loading twice. Only the first copy is cached, and
                // that copy is the one displayed.
                if (!_InstancedAccounts.Any(x => x.UniqueId == account.UniqueId))
                    _InstancedAccounts.Add(account);
                else
                    account = _InstancedAccounts.First(x => x.UniqueId == account.UniqueId);

                // Only the row still selected shows the account; a row left meanwhile keeps it
                // cached.
                if (RowSelected(radGridViewUsers) && (int)radGridViewUsers.CurrentRow.Cells["AcctId"].Value == account.UniqueId)
                    LoadUserInformation(account);
            }

            manager.Release();
        }

        /// <summary>
        /// An aborted fetch is only released; its result is never cached.
        /// </summary>
        private void AccountManager_Aborted(ThreadManager manager)
        {
            manager.Release();
        }

        /// <summary>
        /// Replaces any filters with one equality filter on the type name. UserAddingRow and
        /// CellBeginEdit read FilterDescriptors[0] to force new rows to this type and to lock the
        /// type column.
        /// </summary>
        public void SetUserAccountFilter(AccountType accountType)
        {
            try
            {
                FilterDescriptor filter1 = new FilterDescriptor("AcctType", FilterOperator.IsEqualTo, accountType.ToString());

                radGridViewUsers.FilterDescriptors.Clear();
                radGridViewUsers.FilterDescriptors.Add(filter1);
            }
            catch (Exception e)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to set account type filter.", e);
            }
        }

        /// <summary>
        /// IsLoading is raised so the radio toggle and text box handlers fired by filling the
        /// controls do not mark the account modified or clear its confirmation password.
        /// SetPasswordTypeSelection runs after the radios are set, so a non-SFTP account is forced
        /// onto the password panel without its UsePassword being changed. IsLoading is set back to
        /// false in every case.
        /// </summary>
        private void LoadUserInformation(TransferAccount account)
        {
            try
            {
                base.IsLoading = true;
                _CurrentAccount = account;

                if (_CurrentAccount.UsePassword)
                    radRadioButtonPassword.IsChecked = true;
                else
                    radRadioButtonKey.IsChecked = true;

                radTextBoxPasswordOne.Text = _CurrentAccount.Password;
                radTextBoxPasswordTwo.Text = _CurrentAccount.PasswordCompare;
                radTextBoxKey.Text = _CurrentAccount.KeyInfo;

                SetPasswordDisplay();
                SetPasswordTypeSelection();
                SetKeyButtons();
            }
            catch (Exception e)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to display selected account information.", e);
            }
            finally
            {
                base.IsLoading = false;
            }
        }

        #region Adding

        /// <summary>
        /// Runs before the grid commits the new row. It rejects a blank username and trims the
        /// name. The type comes from the active filter, or is set to FTP when none was chosen. It
        /// then creates a cached, modified account that uses a password and has a temporary
        /// negative id.
        /// </summary>
        private void radGridViewUsers_UserAddingRow(object sender, GridViewRowCancelEventArgs e)
        {
            try
            {
                if (e.Rows[0].Cells["Username"].Value == null)
                {
                    base.DisplayValidationMessage(NotificationIcon.Error, null, "User Account Listing", "Username cannot be blank.");
                    e.Cancel = true;
                    return;
                }

                e.Rows[0].Cells["Username"].Value = e.Rows[0].Cells["Username"].Value.ToString().Trim();

                // An active filter overrides any type picked in the new row.
                if (radGridViewUsers.FilterDescriptors.Count > 0)
                    e.Rows[0].Cells["AcctType"].Value = radGridViewUsers.FilterDescriptors[0].Value.ToString();
                else if (e.Rows[0].Cells["AcctType"].Value == null)
                    e.Rows[0].Cells["AcctType"].Value = AccountType.FTP.ToString();

                TransferAccount account = new TransferAccount();

                // Temporary ids count down below the lowest cached id and never go above -1. With
                // cached ids {5, 12} the new id is min(5, 0) - 1 = -1; with {5, -1, -2} it is -3.
                if (_InstancedAccounts.Count == 0)
                    account.UniqueId = -1;
                else
                    account.UniqueId = Math.Min(_InstancedAccounts.Min(x => x.UniqueId), 0) - 1;

                account.Username = e.Rows[0].Cells["Username"].Value.ToString();
                account.UsePassword = true;
                account.AcctType = Converter.GetEnum<AccountType>(e.Rows[0].Cells["AcctType"].Value.ToString(), true);
                account.Modified = true;
                _InstancedAccounts.Add(account);

                e.Rows[0].Cells["AcctId"].Value = account.UniqueId;
                e.Rows[0].Cells["Image"].Value = Visual.ResizeImage(Resources.User, new Size(18, 18));

                base.CloseValidationMessage();
                // Keeps UserAccountSelectedAction from treating the row as selected before the
                // grid finishes adding it.
                _UserAddingRow = true;
            }
            catch (Exception e2)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to add new account row to grid.", e2);
            }
        }

        /// <summary>
        /// The current row is cleared and set again after _UserAddingRow is reset, so
        /// CurrentRowChanged fires for the committed row and loads its cached account into the
        /// panel.
        /// </summary>
        private void radGridViewUsers_UserAddedRow(object sender, GridViewRowEventArgs e)
        {
            radGridViewUsers.CurrentRow = null;
            _UserAddingRow = false;
            radGridViewUsers.CurrentRow = e.Row;

            DisplayNoUsersText();
        }

        #endregion

        /// <summary>
        /// Changing the first password stores it as plain text and clears the confirmation, so the
        /// user must type it again. Modified is set through radTextBoxPasswordTwo_TextChanged,
        /// which the clearing raises when that box held text.
        /// </summary>
        private void radTextBoxPasswordOne_TextChanged(object sender, EventArgs e)
        {
            if (_CurrentAccount == null || base.IsLoading)
                return;

            _CurrentAccount.Password = radTextBoxPasswordOne.Text;
            _CurrentAccount.PasswordEncrypted = false;

            radTextBoxPasswordTwo.Text = "";
            _CurrentAccount.PasswordCompare = "";
        }

        /// <summary>
        /// Stores the confirmation, marks the account modified and updates the match indicator.
        /// </summary>
        private void radTextBoxPasswordTwo_TextChanged(object sender, EventArgs e)
        {
            if (_CurrentAccount == null || base.IsLoading)
                return;

            _CurrentAccount.PasswordCompare = radTextBoxPasswordTwo.Text;
            _CurrentAccount.Modified = true;
            radGridViewUsers.CurrentRow.InvalidateRow();

            SetPasswordDisplay();
        }

        /// <summary>
        /// Rows with a validation message get the warning style and modified cached rows get the
        /// modified style; other rows are reset. On any exception, for example when the AcctId cell
        /// is not an int, only the modified style is reset.
        /// </summary>
        private void radGridViewUsers_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            TransferAccount account = null;

            try
            {
                int account_id = (int)e.RowElement.RowInfo.Cells["AcctId"].Value;

                if (_MessageContainer.ContainsKey(account_id))
                    UIHelper.FormatWarningRowElement(e.RowElement);
                else
                    UIHelper.ResetRowElement(e.RowElement);

                account = _InstancedAccounts.FirstOrDefault(x => x.UniqueId == account_id);

                if (account != null && account.Modified == true)
                    UIHelper.FormatModifiedRowElement(e.RowElement);
                else
                    UIHelper.ResetModifiedRowElement(e.RowElement);
            }
            catch
            {
                UIHelper.ResetModifiedRowElement(e.RowElement);
            }
        }

        /// <summary>
        /// Key authentication is offered only for SFTP accounts. Other types have the key option
        /// disabled and the password option forced on.
        /// </summary>
        private void SetPasswordTypeSelection()
        {
            if (_CurrentAccount != null)
            {
                radRadioButtonKey.Enabled = _CurrentAccount.AcctType == AccountType.SFTP;

                if (!radRadioButtonKey.Enabled)
                    radRadioButtonPassword.IsChecked = true;
            }
        }
        /// <summary>
        /// An empty confirmation shows nothing, a matching one shows the OK icon, and a differing
        /// one shows the warning icon and text. For example, "abc" against "abd" gives "Passwords
        /// do not match."
        /// </summary>
        private void SetPasswordDisplay()
        {
            if (radTextBoxPasswordTwo.Text == "")
            {
                radLabelPasswordMatch.Image = null;
                radLabelPasswordMatch.Text = "";
            }
            else if (radTextBoxPasswordOne.Text == radTextBoxPasswordTwo.Text)
            {
                radLabelPasswordMatch.Image = _OkImage;
                radLabelPasswordMatch.Text = "";
            }
            else
            {
                radLabelPasswordMatch.Image = _WarningImage;
                radLabelPasswordMatch.Text = "Passwords do not match.";
            }
        }
        /// <summary>
        /// Remove is enabled when a key is present, and Decrypt only when that key is also marked
        /// encrypted.
        /// </summary>
        private void SetKeyButtons()
        {
            radButtonRemove.Enabled = _CurrentAccount.KeyInfo.Length > 0;
            radButtonDecrypt.Enabled = radButtonRemove.Enabled && _CurrentAccount.KeyEncrypted;
        }

        /// <summary>
        /// Loads a private key file into the current account. The dialog opens on the desktop the
        /// first time. The file must pass rules.IsASCII; if it does, its text becomes the account's
        /// key, marked unencrypted and modified.
        /// </summary>
        private void radButtonLoadKey_Click(object sender, EventArgs e)
        {
            try
            {
                if (base.IsLoading)
                    return;

                if (_CurrentAccount != null)
                {
                    if (openFileDialogPrivateKey.InitialDirectory == "")
                        openFileDialogPrivateKey.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                    if (STAFileDialog.Show(openFileDialogPrivateKey) == DialogResult.OK)
                    {
                        TransferAccountRules rules = new TransferAccountRules();

                        if (rules.IsASCII(System.IO.File.ReadAllText(openFileDialogPrivateKey.FileName)))
                        {
                            _CurrentAccount.KeyInfo = System.IO.File.ReadAllText(openFileDialogPrivateKey.FileName);
                            _CurrentAccount.KeyEncrypted = false;
                            _CurrentAccount.Modified = true;
                            radGridViewUsers.CurrentRow.InvalidateRow();

                            radTextBoxKey.Text = _CurrentAccount.KeyInfo;

                            SetKeyButtons();
                            base.CloseNotificationMessage();
                        }
                        else
                            base.DisplayNotificationMessage(NotificationIcon.Error, null, "", "Selected file was not in expected format.");
                    }
                }
                else
                    base.DisplayNotificationMessage(NotificationIcon.Warning, null, "Invalid File Format", "An account must be selected before changes can be made.");
            }
            catch (Exception e2)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to load private key to account.", e2);
            }
        }

        /// <summary>
        /// Asks for confirmation, defaulting to No, then clears the key, marks the account modified
        /// and updates the key buttons.
        /// </summary>
        private void radButtonRemove_Click(object sender, EventArgs e)
        {
            if (_CurrentAccount == null)
                return;

            if (RadMessageBox.Show("Are you sure you want to remove the key associated with " + _CurrentAccount.Username + "?", "Prompt", MessageBoxButtons.YesNo, RadMessageIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                radTextBoxKey.Text = "";
                _CurrentAccount.KeyInfo = "";
                _CurrentAccount.KeyEncrypted = false;
                _CurrentAccount.Modified = true;
                radGridViewUsers.CurrentRow.InvalidateRow();

                SetKeyButtons();
            }
        }

        /// <summary>
        /// Shows the decrypted key in the text box only; the account's stored KeyInfo and
        /// KeyEncrypted are unchanged. Decrypt is disabled afterwards.
        /// </summary>
        private void radButtonDecrypt_Click(object sender, EventArgs e)
        {
            try
            {
                if (_CurrentAccount == null)
                    return;

                TransferAccountRules rules = new TransferAccountRules();
                radTextBoxKey.Text = rules.DecryptString(_CurrentAccount, _CurrentAccount.KeyInfo);
                radButtonDecrypt.Enabled = false;
            }
            catch (Exception e2)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to decryped selected account key.", e2);
            }
        }

        /// <summary>
        /// While a type filter is active, the type column cannot be edited. Starting a username
        /// edit on a row with no type fills in the filter's type first, so validation has a type to
        /// check.
        /// </summary>
        private void radGridViewUsers_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            try
            {
                if (e.Column == radGridViewUsers.Columns["Username"] && radGridViewUsers.FilterDescriptors.Count > 0 && radGridViewUsers.CurrentRow.Cells["AcctType"].Value == null)
                    radGridViewUsers.CurrentRow.Cells["AcctType"].Value = radGridViewUsers.FilterDescriptors[0].Value.ToString();
                else if (e.Column == radGridViewUsers.Columns["AcctType"])
                    e.Cancel = radGridViewUsers.FilterDescriptors.Count > 0;
            }
            catch (Exception e2)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to enforce account edit behaviors.", e2);
            }
        }

        #region ContextMenu Events

        #region Grid Events

        /// <summary>
        /// The context menu entries run the same paths as the toolbar commands.
        /// </summary>
        private void AddAccount_Click(object sender, EventArgs e)
        {
            CommandAdd();
        }

        private void RemoveAccount_Click(object sender, EventArgs e)
        {
            RemoveAccount();
        }

        #endregion

        #endregion

        /// <summary>
        /// An account with an id of 0 or below has not been saved, so it is dropped from the cache
        /// and grid without a prompt. A saved account is deleted in the repository as soon as the
        /// user confirms, before any Save, and AccountRemoved is raised. AcceptChanges finalizes
        /// the deleted DataRow in the bound table.
        /// </summary>
        private void RemoveAccount()
        {
            try
            {
                if (base.IsLoading || !RowSelected(radGridViewUsers) || _CurrentAccount == null)
                    return;

                if (_CurrentAccount.UniqueId <= 0)
                {
                    _InstancedAccounts.Remove(_CurrentAccount);
                    _CurrentAccount = null;
                    radGridViewUsers.CurrentRow.Delete();
                }
                else if (RadMessageBox.Show("Are you sure you want to permanently remove the selected account?", "Prompt", MessageBoxButtons.YesNo, RadMessageIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    Program.AppInterfaceContainer.AccountRepository.DeleteByUniqueId(_CurrentAccount.UniqueId);

                    Logger.WriteToLog(LogLevel.Information, "Account [" + _CurrentAccount.UniqueId + "][" + _CurrentAccount.Username + "] removed");
                    _InstancedAccounts.Remove(_CurrentAccount);
                    OnTransferAccountRemoved(_CurrentAccount);

                    _CurrentAccount = null;

                    radGridViewUsers.CurrentRow.Delete();
                    ((DataView)radGridViewUsers.DataSource).Table.AcceptChanges();
                }

                DisplayNoUsersText();
            }
            catch (Exception e)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to remove selected account.", e);
                base.DisplayNotificationMessage(NotificationIcon.Error, null, "Error Removing Account", Formatting.FormatErrorMessage(e));
            }
        }

        #region Helper Methods
        /// <summary>
        /// Shows an empty-grid text when the grid has no rows and clears it otherwise.
        /// </summary>
        private void DisplayNoUsersText()
        {
            if (radGridViewUsers.Rows.Count == 0)
                radGridViewUsers.TableElement.Text = "No users found.";
            else
                radGridViewUsers.TableElement.Text = "";
        }

        #endregion

        #region Dispose

        #region Declarations

        /// <summary>
        /// Control fields for the grid, the details group, its password and key panels, and the key
        /// file dialog.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RadSplitContainer radSplitContainerMain;
        private SplitPanel splitPanel1;
        private SplitPanel splitPanel2;
        private RadGridView radGridViewUsers;
        private RadGroupBox radGroupBoxUser;
        private RadRadioButton radRadioButtonKey;
        private RadRadioButton radRadioButtonPassword;
        private RadPanel radPanelPassword;
        private RadTextBox radTextBoxPasswordTwo;
        private RadTextBox radTextBoxPasswordOne;
        private RadLabel radLabelPasswordTwo;
        private RadLabel radLabelPasswordOne;
        private RadPanel radPanelKey;
        private RadLabel radLabelKey;
        private RadTextBox radTextBoxKey;
        private RadButton radButtonRemove;
        private RadButton radButtonLoadKey;
        private RadLabel radLabelPasswordMatch;
        private OpenFileDialog openFileDialogPrivateKey;
        private RadButton radButtonDecrypt;

        #endregion

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #endregion
    }
}
