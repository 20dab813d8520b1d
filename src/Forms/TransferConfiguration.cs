/*
 * Hosts an ApplicationConfiguration control inside a FormContainer so transfer automation settings
 * can be viewed and edited. Construction sets the form metadata and toolbar states, then relays
 * the control's SettingSaved event to this form's own event. Populate registers each
 * TransferConfigurationKey with a default and description from TransferConfigurationRules, plus a
 * type and bounds where given, and then loads stored values for the product. Edited settings pass
 * through ValidateSetting, the Save and Edit toolbar commands are forwarded to the control, and
 * CancelClose decides whether the form may close and detaches the control's handlers when it does.
 */
using System;
using System.Windows.Forms;
using SelneNor.Common.Logging;
using SelneNor.Data.Entities;
using SelneNor.Data.TransferAutomation.Rules;
using SelneNor.Win.UI.Templates;
using SelneNor.Win.UI.UserControls;

namespace SelneNor.Win.TransferAutomation.Forms
{
    public partial class TransferConfiguration : FormContainer
    {
        /// <summary>
        /// Same signature as the control's SettingSaved event, so a saved setting can be passed on
        /// unchanged.
        /// </summary>
        public delegate void SettingHandler(ConfigSetting setting);

        /// <summary>
        /// Raised after the embedded control reports a saved setting, carrying the ConfigSetting
        /// the control supplied.
        /// </summary>
        public event SettingHandler SettingSaved;

        public TransferConfiguration()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Must follow InitializeComponent because it uses applicationConfiguration1, which the
            // designer code creates.
            InitializeValues();
        }

        protected override void InitializeValues()
        {
            // Any failure during setup is logged rather than thrown, so the form still constructs
            // with whatever steps finished before the exception.
            try
            {
                // Metadata is looked up by product id and the literal form name; its Title appears
                // in log messages and in the close prompt.
                FormProperties = RegisteredForms.GetFormProperty(Program.ProductId(), "TransferConfiguration");
                FormProperties.TitleDisplayFormat = TitleDisplayFormat.FormTitle;
                PromptOnClose = true;
                UpdateToolbarStateOnFocus = true;

                Logger.WriteToLog(LogLevel.Debug, "Loading form [" + FormProperties.Title + "]");

                // ProcStrip is stored with all three flags false. Of the EditStrip buttons, only
                // Edit is stored with its first two flags true; Add, Delete, Run and the separator
                // have all three false.
                StoreStripState("", "EditStrip", true, true, false);
                StoreStripState("", "MainStrip", true, true, false);
                StoreStripState("", "ProcStrip", false, false, false);

                StoreButtonState("", "EditStrip", "Add", "Add", false, false, false);
                StoreButtonState("", "EditStrip", "Edit", "Edit", true, true, false);
                StoreButtonState("", "EditStrip", "Delete", "Delete", false, false, false);
                StoreButtonState("", "EditStrip", "Run", "Run", false, false, false);
                StoreButtonState("", "EditStrip", "DeleteSeparator", "", false, false, false);

                OverrideChildrenMessageSenders = true;

                // Attached once per construction and removed in CancelClose, but only on the path
                // where closing goes ahead.
                applicationConfiguration1.SettingSaved += applicationConfiguration1_SettingSaved;
                // Hands the control the ConfigurationRepository held by
                // Program.AppInterfaceContainer.
                applicationConfiguration1.SetRepository(Program.AppInterfaceContainer.ConfigurationRepository);
            }
            catch (Exception ex)
            {
                // Logged at Error level with the exception attached; the constructor then returns
                // normally.
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to initialize form [" + FormProperties.Title + "]", ex);
            }
        }

        /// <summary>
        /// Forwards the control's event to this form's subscribers; the null check skips the call
        /// when nobody has subscribed.
        /// </summary>
        private void applicationConfiguration1_SettingSaved(ConfigSetting setting)
        {
            if (SettingSaved != null)
            {
                SettingSaved(setting);
            }
        }

        /// <summary>
        /// Wires the control's validation, status, count and notification events to this form's
        /// handlers, registers every key, then loads stored values. Each AddKey gets the key's enum
        /// name, the default value from rules and the KeyDescription of the key's default setting.
        /// </summary>
        public override void Populate()
        {
            // A single rules instance supplies the defaults and descriptions for every key
            // registered below.
            var rules = new TransferConfigurationRules();

            applicationConfiguration1.ValidateSetting += ValidateSetting;
            applicationConfiguration1.StatusTextChanging += OnStatusTextChanging;
            applicationConfiguration1.CountTextChanging += OnCountTextChanging;
            applicationConfiguration1.NotificationMessageChanging += OnNotificationMessageChanging;
            applicationConfiguration1.NotificationMessageClosing += OnNotificationMessageClosing;
            // The last two numbers are the lower and upper bounds for the value. The two "lines"
            // keys allow 1 to 10.
            applicationConfiguration1.AddKey(TransferConfigurationKey.SkipFirstLines.ToString(), rules.GetDefaultValue(TransferConfigurationKey.SkipFirstLines),
                                             rules.GetDefaultSetting(TransferConfigurationKey.SkipFirstLines).KeyDescription, ConfigType.PositiveInteger, 1, 10);
            applicationConfiguration1.AddKey(TransferConfigurationKey.LinesToCheckIfStop.ToString(), rules.GetDefaultValue(TransferConfigurationKey.LinesToCheckIfStop),
                                             rules.GetDefaultSetting(TransferConfigurationKey.LinesToCheckIfStop).KeyDescription, ConfigType.PositiveInteger, 1, 10);
            // ConsecutiveMismatchesToIgnoreLines and LightsToCheckIfStop accept 0 to 100, so zero
            // is allowed for them, unlike the two line-count keys.
            applicationConfiguration1.AddKey(TransferConfigurationKey.ConsecutiveMismatchesToIgnoreLines.ToString(), rules.GetDefaultValue(TransferConfigurationKey.ConsecutiveMismatchesToIgnoreLines)
                , rules.GetDefaultSetting(TransferConfigurationKey.ConsecutiveMismatchesToIgnoreLines).KeyDescription, ConfigType.PositiveInteger, 0, 100);
            // Both refresh frequencies share the range 1000 to 300000.
            applicationConfiguration1.AddKey(TransferConfigurationKey.LinesRefreshFrequency.ToString(), rules.GetDefaultValue(TransferConfigurationKey.LinesRefreshFrequency),
                                             rules.GetDefaultSetting(TransferConfigurationKey.LinesRefreshFrequency).KeyDescription, ConfigType.PositiveInteger, 1000, 300000);
            applicationConfiguration1.AddKey(TransferConfigurationKey.LightsToCheckIfStop.ToString(), rules.GetDefaultValue(TransferConfigurationKey.LightsToCheckIfStop),
                                             rules.GetDefaultSetting(TransferConfigurationKey.LightsToCheckIfStop).KeyDescription, ConfigType.PositiveInteger, 0, 100);
                                            
            applicationConfiguration1.AddKey(TransferConfigurationKey.LightsRefreshFrequency.ToString(), rules.GetDefaultValue(TransferConfigurationKey.LightsRefreshFrequency),
                                             rules.GetDefaultSetting(TransferConfigurationKey.LightsRefreshFrequency).KeyDescription, ConfigType.PositiveInteger, 1000, 300000);
            // ExpectRunForever, RowsToCheckPerThread, the two exclusion lists and StagingFolder
            // are added without a ConfigType or bounds, so the shorter AddKey overload decides
            // their type and limits.
            applicationConfiguration1.AddKey(TransferConfigurationKey.ExpectRunForever.ToString(), rules.GetDefaultValue(TransferConfigurationKey.ExpectRunForever),
                                             rules.GetDefaultSetting(TransferConfigurationKey.ExpectRunForever).KeyDescription);
            applicationConfiguration1.AddKey(TransferConfigurationKey.RowsToCheckPerThread.ToString(), rules.GetDefaultValue(TransferConfigurationKey.RowsToCheckPerThread),
                                             rules.GetDefaultSetting(TransferConfigurationKey.RowsToCheckPerThread).KeyDescription);
            // The keys the jobs screen and the transfer run read: the two exclusion lists and the
            // staging folder are text; the transfer limits are whole numbers.
            applicationConfiguration1.AddKey(TransferConfigurationKey.GlobalFolderExclusions.ToString(), rules.GetDefaultValue(TransferConfigurationKey.GlobalFolderExclusions),
                                             rules.GetDefaultSetting(TransferConfigurationKey.GlobalFolderExclusions).KeyDescription);
            applicationConfiguration1.AddKey(TransferConfigurationKey.ExcludedFiles.ToString(), rules.GetDefaultValue(TransferConfigurationKey.ExcludedFiles),
                                             rules.GetDefaultSetting(TransferConfigurationKey.ExcludedFiles).KeyDescription);
            // MaxTransfer and MaxZips must be at least 1. The retry counts below allow 0 to 10,
            // and their wait values allow 0 to 300000.
            applicationConfiguration1.AddKey(TransferConfigurationKey.MaxTransfer.ToString(), rules.GetDefaultValue(TransferConfigurationKey.MaxTransfer),
                                             rules.GetDefaultSetting(TransferConfigurationKey.MaxTransfer).KeyDescription, ConfigType.PositiveInteger, 1, 10);
            applicationConfiguration1.AddKey(TransferConfigurationKey.MaxZips.ToString(), rules.GetDefaultValue(TransferConfigurationKey.MaxZips),
                                             rules.GetDefaultSetting(TransferConfigurationKey.MaxZips).KeyDescription, ConfigType.PositiveInteger, 1, 10);
            applicationConfiguration1.AddKey(TransferConfigurationKey.ConnectionRetries.ToString(), rules.GetDefaultValue(TransferConfigurationKey.ConnectionRetries),
                                             rules.GetDefaultSetting(TransferConfigurationKey.ConnectionRetries).KeyDescription, ConfigType.PositiveInteger, 0, 10);
            applicationConfiguration1.AddKey(TransferConfigurationKey.ConnectionRetriesWait.ToString(), rules.GetDefaultValue(TransferConfigurationKey.ConnectionRetriesWait),
                                             rules.GetDefaultSetting(TransferConfigurationKey.ConnectionRetriesWait).KeyDescription, ConfigType.PositiveInteger, 0, 300000);
            applicationConfiguration1.AddKey(TransferConfigurationKey.FileRetries.ToString(), rules.GetDefaultValue(TransferConfigurationKey.FileRetries),
                                             rules.GetDefaultSetting(TransferConfigurationKey.FileRetries).KeyDescription, ConfigType.PositiveInteger, 0, 10);
            applicationConfiguration1.AddKey(TransferConfigurationKey.FileRetriesWait.ToString(), rules.GetDefaultValue(TransferConfigurationKey.FileRetriesWait),
                                             rules.GetDefaultSetting(TransferConfigurationKey.FileRetriesWait).KeyDescription, ConfigType.PositiveInteger, 0, 300000);
            applicationConfiguration1.AddKey(TransferConfigurationKey.StagingFolder.ToString(), rules.GetDefaultValue(TransferConfigurationKey.StagingFolder),
                                             rules.GetDefaultSetting(TransferConfigurationKey.StagingFolder).KeyDescription);
            
            // Called only after every key is registered, with the same product id that the form
            // metadata lookup used.
            applicationConfiguration1.LoadConfig(Program.ProductId());
        }

        /// <summary>
        ///     Called when the form is about to close
        /// </summary>
        /// <returns>Returns true if the close should be canceled, returns false if the close is allowed to continue</returns>
        public override bool CancelClose()
        {
            // An exception anywhere in the checks is logged and then falls through to return
            // false, so the form is allowed to close.
            try
            {
                // A running manager blocks closing outright, before the unsaved-changes prompt is
                // considered.
                if (applicationConfiguration1.IsManagerRunning())
                {
                    DisplayNotificationMessage(NotificationIcon.Information, null, "Information", "All processes must complete before screen can close. Please wait a moment and try again.");
                    return true;
                }
                // if there are unsaved changes, ask the user if they really want to quit
                if (applicationConfiguration1.HasUnsavedChanges())
                {
                    // Button2, which is No, is the default, so pressing Enter cancels the close
                    // and keeps the form open.
                    if (MessageBox.Show("All changes made have not yet been saved. Are you sure you want to close this screen?", "Prompt - " + FormProperties.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return true;
                    }
                }
                // Handlers are detached only when closing proceeds; a cancelled close leaves them
                // attached so the form keeps responding.
                applicationConfiguration1.ValidateSetting -= ValidateSetting;
                applicationConfiguration1.StatusTextChanging -= OnStatusTextChanging;
                applicationConfiguration1.CountTextChanging -= OnCountTextChanging;
                applicationConfiguration1.NotificationMessageChanging -= OnNotificationMessageChanging;
                applicationConfiguration1.SettingSaved -= applicationConfiguration1_SettingSaved;
                applicationConfiguration1.NotificationMessageClosing -= OnNotificationMessageClosing;
            }
            catch (Exception ex)
            {
                Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to close form [" + FormProperties.Title + "]", ex);
            }
            return false;
        }

        /// <summary>
        /// The Save and Edit toolbar commands go straight to the embedded control.
        /// </summary>
        protected override void CommandSave()
        {
            applicationConfiguration1.Save();
        }

        protected override void CommandEdit()
        {
            applicationConfiguration1.EditCurrentRow();
        }

        /// <summary>
        /// Called by the control for a setting. The success and message values are passed by
        /// reference and are changed only on failure, so the caller's starting values stand when
        /// the setting passes.
        /// </summary>
        private void ValidateSetting(ConfigSetting setting, ref bool success, ref string message)
        {
            var rules = new TransferConfigurationRules();
            // Format runs on the setting first, and the required-field messages it leaves in rules
            // then decide the outcome.
            rules.Format(setting);

            if (rules.GetRequiredFieldMessages() != null &&
                rules.GetRequiredFieldMessages().Length > 0)
            {
                // For a setting whose UniqueSubId is MaxZips, the message begins "Setting
                // [MaxZips] has an invalid value. " and is followed by rules.Messages called with
                // a single space as its argument.
                message = "Setting [" + setting.UniqueSubId + "] has an invalid value. " + rules.Messages(" ");
                DisplayValidationMessage(NotificationIcon.Warning, null, "Configuration Setting", message);
                success = false;
            }
        }

        /// <summary>
        /// Stores the key's enum name as the control's default key and selects it straight away.
        /// </summary>
        public void SetDefaultSelectedKey(TransferConfigurationKey key)
        {
            applicationConfiguration1.DefaultSelectedKey = key.ToString();
            applicationConfiguration1.SelectDefaultKey();
        }
    }
}
