/*
 * Acts as the application shell. The constructor creates the shared connection manager and
 * registers the forms. On Load, two ThreadManager workers run: one adds the main connection, the
 * other waits for the form to finish initializing. When both succeed, the repositories are built
 * on the UI thread into Program.AppInterfaceContainer. LaunchForm maps registered form names to
 * windows and hands a job made by the wizard to the jobs form. The shell also adds process toolbar
 * buttons, a log viewer menu entry and a Quick Start tile group.
 */
using SelneNor.Common;
using SelneNor.Common.Logging;
using SelneNor.Common.Threading;
using SelneNor.Data;
using SelneNor.Data.Entities;
using SelneNor.Data.Repositories;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.TransferAutomation.Repositories;
using SelneNor.Win.TransferAutomation.Forms;
using SelneNor.Win.TransferAutomation.Properties;
using SelneNor.Win.UI;
using SelneNor.Win.UI.Forms;
using SelneNor.Win.UI.Templates;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace SelneNor.Win.TransferAutomation {
	public class RadFormMain : AppContainer {

		private System.ComponentModel.IContainer components = null;

		public RadFormMain() {
			InitializeComponent();
			// Must exist before Load, since InitializeMainConnection adds to it and
			// LoadCompleted_Impl reads from it.
			Globals.ConnectionInfoManager = new ConnectionInfoManager();
			ShowDefaultStatusIcon = true;
			Program.InitializeForms();
			TileElementCreated += RadFormMain_TileElementCreated;
		}

		private void RadFormMain_Load(object sender, EventArgs e) {
			// One slot per worker, indexes 0 and 1. Completed is subscribed before either worker
			// starts so its signal cannot be missed.
			ThreadManager m = new ThreadManager(2);
			m.Completed += LoadCompleted;
			m.BeginInvoke(m, 0, null, InitializeMainConnection);
			m.BeginInvoke(m, 1, null, WaitForInitalization);
		}

		private void LoadCompleted(ThreadManager manager) {
			// On failure nothing is built and AppInterfaceContainer stays null. Completed may
			// arrive on a worker thread, so the work is re-posted to the UI thread and the early
			// return stops it running twice.
			if (manager.ThreadSuccess()) {
				if (this.InvokeRequired) {
					this.BeginInvoke(new ManagerInstanceHandler(LoadCompleted_Impl), new object[]{manager});
					return;
				}
				LoadCompleted_Impl(manager);
			}
		}

		private void LoadCompleted_Impl(ThreadManager manager) {
			Logger.WriteToLog(LogLevel.Debug, "Initializing interfaces", null);

			// This key must match the name registered in InitializeMainConnection,
			// RestrictedNames.SelneNor.ToString().
			ConnectionInfo conn = Globals.ConnectionInfoManager.GetConnectionInfo("SelneNor");
			Program.AppInterfaceContainer = new InterfaceContainer(
				new ApplicationConfigXmlRepository(conn),
				new TransferAccountXmlRepository(conn),
				new TransferJobXmlRepository(conn)
			);
			Logger.WriteToLog(LogLevel.Debug, "Initializing interfaces complete", null);

			// The manager is released only here, on the success path.
			manager.Release();
			manager = null;
		}

		/// <summary>
		/// success flips only if AddConnection returns. The finally block reports the slot even
		/// when it throws, so the manager learns of the failure.
		/// </summary>
		private void InitializeMainConnection(ThreadManager manager, int index, object[] args) {
			bool success = false;
			try {
				SplashUtility<SplashScreen>.SetStatusText("Initializing connections...");
				Globals.ConnectionInfoManager.AddConnection(RestrictedNames.SelneNor.ToString(), true, true);
				success = true;
			} catch (Exception ex) {
				Logger.WriteToLog(LogLevel.Error, "An error occurred while attempting to initialize one or more connections.", ex);
				NotificationMessageChanging(new MessageData(this, NotificationIcon.Error, null, "Connection Initialization", "An error occurred while attempting to initialize one or more connections. " + ex.Message));
			} finally {
				manager.UpdateThreadIndex(index, success);
			}
		}

		/// <summary>
		/// Polls every 100 ms with no timeout, so this slot completes only after IsInitializing
		/// turns false.
		/// </summary>
		private void WaitForInitalization(ThreadManager manager, int index, object[] args) {
			bool success = false;
			try {
				Logger.WriteToLog(LogLevel.Debug, "Waiting for form initialization completion");
				while (this.IsInitializing) {
					System.Threading.Thread.Sleep(100);
				}
				Logger.WriteToLog(LogLevel.Debug, "Form initialization completed");
				success = true;
			} catch (Exception ex) {
				Logger.WriteToLog(LogLevel.Error, "An error occurred while waiting for form initialization.", ex);
			} finally {
				manager.UpdateThreadIndex(index, success);
			}
		}

		private void RadFormMain_TileElementCreated(RadTileElement element) {
		}

		protected override void LaunchForm(FormProperties property) {
			// Only forms tagged with this product's id are handled. Unknown names fall through the
			// switch and open nothing.
			if (property.OwnerId == Program.ProductId()) {
				switch(property.Name) {
					case("TransferJobs"):
						LoadForm(new TransferJobsForm());
						break;
					case("UserAccounts"):
						LoadForm(new TransferAccountsForm());
						break;
					case("TransferConfiguration"):
						LoadForm(new TransferConfiguration());
						break;
					case("TransferJobWizard"):
						var wiz = new JobWizard();
						wiz.Icon = Visual.ConvertImageToIcon(Visual.ResizeImage(Resources.Wizard, new Size(16, 16)));
						wiz.StartPosition = FormStartPosition.CenterParent;
						// Any result other than Yes leaves every window as it was.
						if (wiz.ShowDialog(this) == DialogResult.Yes) {
							var search = new FormSearchParams(Program.ProductId(), "TransferJobs", "", false);
							// FormSearching fills search.Results with open forms matching the
							// product id and "TransferJobs".
							FormSearching(search);//see if transfer jobs form is open
							if (search.Results.Length == 0) {//if not, launch a fresh one
								TransferJobsForm tj = new TransferJobsForm();
								// A new form receives the job before LoadForm. An open one instead
								// needs UpdateViewState to apply it.
								tj.PreselectedTransferJob = wiz.TransferJob;
								TogglePanorama(false);
								LoadForm(tj);
							} else {//already open, preselect and bring to front
								// If the match is not a TransferJobsForm, nothing is activated.
								if (search.Results[0] as TransferJobsForm != null) {
									TransferJobsForm tj = (search.Results[0] as TransferJobsForm);
									tj.PreselectedTransferJob = wiz.TransferJob;
									TogglePanorama(false);
									tj.UpdateViewState();
									ActivateWindow(tj);
								}
							}
						}
						break;
				}
			}
		}

		protected override void InitializeToolbars() {
			// A new "ProcStrip" on "MainRow" holds Start, Pause and Stop. Run goes into
			// "EditStrip" behind a separator.
			RegisteredToolbars.AddStripElement("MainRow", "StripElementProcess", "ProcStrip");
			RegisteredToolbars.AddCommandItem("ProcStrip", CreateCommandBarButton("Start", "Start", "Start", Resources.PlayGreen));
			RegisteredToolbars.AddCommandItem("ProcStrip", CreateCommandBarButton("Pause", "Pause", "Pause", Resources.PauseBlue));
			RegisteredToolbars.AddCommandItem("ProcStrip", CreateCommandBarButton("Stop", "Stop", "Stop", Resources.StopRed));

			RegisteredToolbars.AddCommandItem("EditStrip", CreateCommandBarSeparator("DeleteSeparator"));
			RegisteredToolbars.AddCommandItem("EditStrip", CreateCommandBarButton("Run", "Run", "Run", Resources.Run));

			RadMenuItem fileItem = (RadMenuItem)radMenuMain.Items["radMenuItemFile"];
			RadMenuItem logViewItem = new RadMenuItem("&View Logs", "Logs");
			logViewItem.Image = Visual.ResizeImage(Resources.Logging, MenuImageSize);
			logViewItem.Click += new EventHandler(logViewItem_Click);
			// Both inserts use index 0, so the menu ends up as View Logs, the separator, then the
			// existing File items.
			fileItem.Items.Insert(0, new RadMenuSeparatorItem());
			fileItem.Items.Insert(0, logViewItem);
		}

		private void logViewItem_Click(object sender, EventArgs e) {
			// Starts as an empty string so the catch can still log it if GetLogPath throws.
			string logPath = "";
			try {
				logPath = Logger.GetLogPath();
				// /select opens the folder with the log file highlighted; the quotes keep paths
				// with spaces intact.
				Process.Start(@"explorer.exe", string.Format("/select, \"{0}\"", logPath));
			} catch (Exception ex) {
				Logger.WriteToLog(LogLevel.Error, "Unable to open windows explorer to log files [" + logPath + "].", ex);
			}
		}

		protected override void LoadAdditionalGroupsInPanaorama() {
            TileGroupElement quickStart = CreateGroupElement("Quick Start", "Quick Start");
			int cols = 3;
            int thisRow = 0;
            int thisCol = 0;
            // The Graphics is used only to measure titles and is disposed after the loop.
            using (Graphics graph = this.CreateGraphics()) {
                foreach (FormProperties p in RegisteredForms.GetFormProperties("Quick Start")) {
                    if (p.ShowInListing) {
                        Image img = Visual.ResizeImage(p.Image, PanoramaImageSize);
                        // The row count grows with each tile placed, so the group always has a row
                        // for the current tile.
                        quickStart.RowsCount = thisRow+1;
                        RadTileElement tile = new RadTileElement();
                        tile.Text = p.Title;
                        tile.Image = img;
                        tile.Name = "TileElement" + p.OwnerId.ToString() + "_" + p.Name;
                        tile.TextAlignment = ContentAlignment.TopLeft;
                        tile.Row = thisRow;
                        tile.Column = thisCol;
                        tile.RowSpan = 1;
                        tile.AutoSize = true;
                        tile.Padding = new Padding(15, 15, 15, 15);
                        tile.TextImageRelation = TextImageRelation.TextAboveImage;
                        tile.ImageAlignment = ContentAlignment.BottomCenter;
                        tile.ImageLayout = ImageLayout.None;
                        tile.Click += new EventHandler(base.FormLaunch_Click);
                        // Tag carries the FormProperties for the shared click handler.
                        tile.Tag = p;
                        // The measurement uses the displayed Title.
                        SizeF s = graph.MeasureString(p.Title, tile.Font);
                        int width = 150;
                        // ColSpan grows until the title fits across its columns of 150 minus 30
                        // padding. Example starting at span 1 with a 250-wide title: 120 < 250, so
                        // span 2; 270 ≥ 250, so it stops at 2.
                        while ((int)Math.Ceiling(s.Width) > width * tile.ColSpan - tile.Padding.Left - tile.Padding.Right) {
                            tile.ColSpan++;
                        }
                        thisCol += tile.ColSpan;
                        // With cols at 3, a row wraps once 2 column units are used. Two span-1
                        // tiles fill a row, and one span-2 tile wraps at once.
                        if (thisCol >= cols - 1) {
                            thisCol = 0;
                            thisRow++;
                        }
                        quickStart.Items.Add(tile);
                        base.OnTileElementCreated(tile);
                    }
                }
            }
			radPanoramaMain.Groups.Add(quickStart);
		}

		protected override string GetApplicationName() {
			return Program.ApplicationName;
		}

		protected override Guid GetApplicationId() {
			return Program.ProductId();
		}

		protected override string GetApplicationVersion() {
			return Program.ProductVersion();
		}

		protected override Icon GetApplicationIcon() {
			return Resources.AppLogo;
		}

		protected override Image GetApplicationImage() {
			return Resources.TransferAutomation;
		}

		protected override string GetApplicationDescription() {
			return Program.ApplicationDescription;
		}
		protected override string GetApplicationExe() {
			return Program.ApplicationExe;
		}

		protected override void Dispose(bool disposing) {
			// Disposes designer components, then lets the base form release its own resources.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)(this.radPanoramaMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// radPanoramaMain
			// 
			this.radPanoramaMain.Location = new System.Drawing.Point(0, 64);
			this.radPanoramaMain.Size = new System.Drawing.Size(1016, 669);
			// 
			// RadFormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 762);
			this.Name = "RadFormMain";
			this.RootElement.ApplyShapeToControl = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RadFormMain";
			this.Load += new System.EventHandler(this.RadFormMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.radPanoramaMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}

}
