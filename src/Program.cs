/*
 * Starts logging and visual styles, then runs RadFormMain as the main window. RadFormMain calls
 * InitializeForms from its constructor. Once its startup threads succeed, it fills
 * AppInterfaceContainer with repositories built on the main connection. ProductId reads the
 * assembly's GuidAttribute and tags every registered form. RadFormMain.LaunchForm compares that
 * tag to recognise this program's forms. InterfaceContainer only carries the three repositories
 * given to its constructor.
 */
using SelneNor.Common.Logging;
using SelneNor.Data.Entities;
using SelneNor.Data.Repositories;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.TransferAutomation.Repositories;
using SelneNor.Win.TransferAutomation.Forms;
using SelneNor.Win.TransferAutomation.Properties;
using SelneNor.Win.UI;
using SelneNor.Win.UI.Forms;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace SelneNor.Win.TransferAutomation {
	/// <summary>
	/// The fields are readonly and assigned only in the constructor, so each container keeps the
	/// repositories it was built with.
	/// </summary>
	public class InterfaceContainer {

		private readonly IApplicationConfigRepository<ConfigSetting, Guid, string> _ConfigurationRepository;

		private readonly ITransferAccountRepository<TransferAccount, int> _AccountRepository;

		private readonly ITransferJobRepository<TransferJob, Guid> _JobRepository;

		public IApplicationConfigRepository<ConfigSetting, Guid, string> ConfigurationRepository {
			get {
				return _ConfigurationRepository;
			}
		}

		public ITransferAccountRepository<TransferAccount, int> AccountRepository {
			get {
				return _AccountRepository;
			}
		}

		public ITransferJobRepository<TransferJob, Guid> JobRepository {
			get {
				return _JobRepository;
			}
		}

		public InterfaceContainer(IApplicationConfigRepository<ConfigSetting, Guid, string> configRepo, ITransferAccountRepository<TransferAccount, int> acctRepo, ITransferJobRepository<TransferJob, Guid> jobRepo) {
			_ConfigurationRepository = configRepo;
			_AccountRepository = acctRepo;
			_JobRepository = jobRepo;
		}

	}

	static class Program {

		public const string ApplicationName = "Transfer Automation";

		public const string ApplicationExe = "TransferAutomation";

		public const string ApplicationDescription = "Store and reuse configurations for transfering between Sftp, Ftp, and Windows file system.";

		/// <summary>
		/// Null until RadFormMain's load completes with both startup threads reporting success; if
		/// either fails, it stays null.
		/// </summary>
		public static InterfaceContainer AppInterfaceContainer;

		/// <summary>
		/// Windows Forms requires a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main() {
			// Initialized first so the startup trace and anything the main form logs has somewhere
			// to go.
			Logger.Initialize();
			Logger.WriteToLog(LogLevel.Trace, "Application starting", null);
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new RadFormMain());
		}

		/// <summary>
		/// Each Name string here must match a case in RadFormMain.LaunchForm, which decides what
		/// window opens for it.
		/// </summary>
		internal static void InitializeForms() {
			RegisteredForms.AddForm(
				new FormProperties(
					ProductId(),
					"TransferJobs",
					"Manage Jobs",
					"Manage jobs.",
					Resources.Jobs,
					"Tools",
					false,
					true
				)
			);
			RegisteredForms.AddForm(
				new FormProperties(
					ProductId(),
					"UserAccounts",
					"User Accounts",
					"User Accounts.",
					Resources.UserSecurity,
					"Tools",
					false,
					true
				)
			);
			RegisteredForms.AddForm(
				new FormProperties(
					ProductId(),
					"TransferConfiguration",
					"Configuration",
					"Configuration settings.",
					Resources.Setting,
					"Tools",
					false,
					true
				)
			);
			RegisteredForms.AddForm(
				new FormProperties(
					ProductId(),
					"TransferProcess",
					"Process Transfer Job",
					"Proceses a Transfer Job.",
					Resources.Run,
					"Tools",
					true,
					false

				)
			);
			// Its "Quick Start" group is the one LoadAdditionalGroupsInPanaorama turns into
			// panorama tiles.
			RegisteredForms.AddForm(
				new FormProperties(
					ProductId(),
					"TransferJobWizard",
					"Create Job Wizard",
					"Create a new Job.",
					Resources.Wizard,
					"Quick Start",
					false,
					true,
					true
				)
			);
		}

		/// <summary>
		/// Needs a GuidAttribute on the assembly; without one the array is empty and indexing it
		/// throws. It reflects again on every call.
		/// </summary>
		internal static Guid ProductId() {
			Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			object[] objAttrs = asm.GetCustomAttributes(typeof(System.Runtime.InteropServices.GuidAttribute), true);
			return new Guid(((GuidAttribute)objAttrs[0]).Value);
		}

		/// <summary>
		/// Reads the product version from the version resource of the assembly file on disk.
		/// </summary>
		internal static String ProductVersion() {
			Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			return System.Diagnostics.FileVersionInfo.GetVersionInfo(asm.Location).ProductVersion;
		}
	}
}
