/*
 * Runs the main editor window, in which the user lists connected devices, arranges control nodes
 * on a scrollable flow canvas and switches the project between Edit, Run and receive-Check modes.
 * Menu, button and context-menu handlers resolve a target item and call one worker method per
 * action. Those workers change the model through ProjectManager and FlowManager, then set the two
 * rebuild flags and redraw. UpdateProject is the central resync: it copies model values into the
 * header controls, sets which controls are enabled for the current mode, and starts or stops the
 * background ControlTask. Inform copies the header back into the model and must run before
 * anything that saves or executes the logic.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using UECSLogicEditor.Controls;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Model;
using UECSLogicEditor.Util;

using ProjectMode = UECSLogicEditor.Model.Project.ProjectMode;

namespace UECSLogicEditor
{
	/// <summary>
	/// メイン画面
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// When true, the next UpdateDeviceList discards and recreates every device item from
		/// Field.DeviceList; when false it only repaints the existing items. It starts true so the
		/// first call builds the list, and UpdateDeviceList clears it after each run.
		/// </summary>
		bool IsDeviceCleanup { get; set; } = true;

		/// <summary>
		/// Same rule for UpdateFlow and the node controls on pnLogicFlow: true means rebuild from
		/// Field.NodeList, false means repaint only. Any change that adds, removes or moves nodes
		/// must set it before calling UpdateFlow.
		/// </summary>
		bool IsFlowCleanup { get; set; } = true;

		/// <summary>
		/// ヘッダーラインの光らせ出力値
		/// </summary>
		int FeedCounter = 255;

		/// <summary>
		/// ロジック実行タスク
		/// </summary>
		ControlTask LogicTask;

		/// <summary>
		/// ロジック開始時刻
		/// </summary>
		DateTime LogicStartTime;

		/// <summary>
		/// ヘッダーラインの光らせ方向
		/// </summary>
		bool FeedUpFlg;

		/// <summary>
		/// 再描画用デリゲート
		/// </summary>
		delegate void UpdateDelegate();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MainForm()
		{
			// Layout tweaks below must follow InitializeComponent, because they adjust controls it
			// creates.
			InitializeComponent();

			// Starts at the 910x600 minimum; MainForm_Load later replaces this with any saved
			// window size.
			this.Size = MinimumSize;
			// Leaves 100 px to the right and 50 px below the furthest node, so the canvas can
			// scroll past the last node to free drop space.
			this.pnLogicFlow.AutoScrollMargin = new System.Drawing.Size(100, 50);
			// lblStatus spans 3 to 172 px, so the project info panel starts at 174.
			this.pnProjectInfo.Left = this.lblStatus.Right + 2;
			// The dummy button is pushed off-screen but stays focusable; ModeChangeEvent moves
			// focus onto it.
			this.btnDummy.Left = -100;

		}

		/// <summary>
		/// 起動時初期化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void MainForm_Load(object sender, System.EventArgs e)
		{
			// 設定ファイルを読み込む
			try
			{
				// A failed settings load only alerts; startup continues with whatever
				// SettingManager.Settings then holds.
				SettingManager.Load();
			}
			catch (Exception ex)
			{
				DialogUtil.Alert(ex.Message);
			}

			// IPアドレス一覧を作る
			cbIPAddress.Items.AddRange(Program.IpList.ToArray());

			// ウィンドウサイズを復帰
			if (!SettingManager.Settings.WindowSize.IsEmpty)
			{
				// An empty Size means no size was saved, so the constructor's minimum size is
				// kept.
				Size = SettingManager.Settings.WindowSize;
			}
			// ウィンドウ位置復帰
			if (!SettingManager.Settings.Position.IsEmpty)
			{
				// Only the saved top-left point is tested against the primary screen's working
				// area. A position recorded on a monitor that is now absent is therefore ignored.
				if (Screen.PrimaryScreen.WorkingArea.Contains(SettingManager.Settings.Position))
				{
					Location = SettingManager.Settings.Position;
				}
			}

			// コマンドライン引数を確認する
			try
			{

				// args[0] is the executable itself, so a logic file path arrives as args[1] and
				// the run switch as args[2].
				string[] args = Environment.GetCommandLineArgs();
				if (1 < args.Length)
				{
					// 第一引数を確認する
					string path = args[1];
					// The file must both exist and end in ".xml" before it is loaded. Otherwise
					// the alert is shown and startup falls through to a new logic.
					if (File.Exists(path) && path.EndsWith(".xml"))
					{
						// ロジック読み込み
						if (LoadLogic(path))
						{
							// 第二引数を確認する
							if (2 < args.Length && args[2] == Constants.RUN_SWITCH)
							{
								// 実行モードとする
								ModeChangeEvent(ProjectMode.Run);
							}
						}
					}
					else
					{
						// No project is loaded on this branch, so the null check after the try
						// creates a new one.
						DialogUtil.Alert($"引数に指定されたファイル[{path}]が存在しません。\n新規ロジックを開きます。\n");
					}
				}
				else
				{
					// 自動読込チェック
					string path = SettingManager.Settings.AutoLoadPath;
					// The auto-load path from settings is used only when no command-line file was
					// given. The auto-start flag applies only to a file loaded this way.
					if (!string.IsNullOrWhiteSpace(path))
					{
						if (File.Exists(path))
						{
							// ロジック読み込み
							if (LoadLogic(path))
							{
								// 自動開始チェック
								if (SettingManager.Settings.AutoStartFlg)
								{
									// 実行モードとする
									ModeChangeEvent(ProjectMode.Run);
								}
							}
						}
						else
						{
							// A missing auto-load file is reported, and the null-project check
							// below then opens a new logic.
							DialogUtil.Alert(
								$"設定の[起動時読込ロジック]に指定されたファイル[{path}]が存在しません。\n新規ロジックを開きます。"
							);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception from argument handling or loading ends up here, so the window
				// still opens.
				DialogUtil.Alert(ex.Message);
			}

			// プロジェクト情報が生成されていなければ
			if (ProjectManager.Project == null)
			{
				// This guarantees ProjectManager.Project is non-null before device settings load
				// and before any later handler reads it.
				OpenNewLogic();
			}

			// 接続機器読み込み
			try
			{
				// Device settings load last, once a project exists.
				SettingManager.LoadDeviceSettings();
			}
			catch (Exception ex)
			{
				DialogUtil.Alert(ex.Message);
			}
		}

		/// <summary>
		/// プロジェクト編集イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Project_Edited(object sender, EventArgs e)
		{
			// Keeps the "* " unsaved marker in the title in step with IsEdit. Adding the marker is
			// guarded so repeated Edited events never stack asterisks.
			if (ProjectManager.Project.IsEdit)
			{
				if (!Text.StartsWith("*"))
				{
					// Example: "Title [a.xml]" becomes "* Title [a.xml]".
					Text = "* " + Text;
				}
				// Any edit makes Save available.
				mnuSave.Enabled = true;
			}
			else
			{
				if (Text.StartsWith("*"))
				{
					// Removes exactly the two characters "* " added above.
					Text = Text.Remove(0, 2);
				}
				if (!string.IsNullOrEmpty(ProjectManager.Project.Path))
				{
					// Save is disabled only when the project already has a file path. A
					// never-saved project keeps Save enabled so it can still be written out.
					mnuSave.Enabled = false;
				}
			}
		}

		/// <summary>
		/// モード切替ー停止押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void btnStop_MouseClick(object sender, MouseEventArgs e)
		{
			// This handler is wired to MouseClick, so only a mouse press arrives here; the
			// keyboard toggle goes through Ctrl+Enter in ProcessCmdKey. Clicking Stop while
			// already in Edit does nothing.
			if (ProjectManager.Project.Mode != ProjectMode.Edit)
			{
				// 実行している
				Logger.Trace("停止ボタンが反応しました");
				ModeChangeEvent(ProjectMode.Edit);
			}
		}

		/// <summary>
		/// モード切替ー開始押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void btnStart_MouseClick(object sender, MouseEventArgs e)
		{
			// A click while already running is ignored, so the task and start time are not reset.
			if(ProjectManager.Project.Mode != ProjectMode.Run)
			{
				Logger.Trace("開始ボタンが反応しました");
				ModeChangeEvent(ProjectMode.Run);
			}
		}

		/// <summary>
		/// メニュー クリック【編集モード】
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EditModeClickEvent(object sender, EventArgs e)
		{
			// The menu item re-enters Edit only when the mode differs, which avoids a redundant
			// UpdateProject.
			if (ProjectManager.Project.Mode != ProjectMode.Edit)
			{
				ModeChangeEvent(ProjectMode.Edit);
			}
		}

		/// <summary>
		/// メニュー クリック【実行モード】
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RunModeClickEvent(object sender, EventArgs e)
		{
			// Validation for entering Run (devices, unsaved edits, IP) happens inside
			// ModeChangeEvent.
			if (ProjectManager.Project.Mode != ProjectMode.Run)
			{
				ModeChangeEvent(ProjectMode.Run);
			}
		}

		/// <summary>
		/// 機器の表示切替ボタン押下イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDetailMode_Click(object sender, EventArgs e)
		{
			// The cleanup flag is not set, so UpdateDeviceList repaints the existing device items
			// rather than recreating them.
			ProjectManager.Project.DeviceDetailMode = !ProjectManager.Project.DeviceDetailMode;
			UpdateDeviceList();
		}

		/// <summary>
		/// ボタン クリック【モード切替】
		/// </summary>
		/// <param name="i_mode"></param>
		private void ModeChangeEvent(ProjectMode? i_mode = null)
		{
			// フォーカスを迂回する
			btnDummy.Focus();

			// This default is overwritten on both branches below.
			ProjectMode mode = ProjectMode.Edit;

			// A null argument toggles between Edit and Run. This is the path taken by Ctrl+Enter.
			// During a receive check it ends the check as its cancel button does.
			if (i_mode == null)
			{
				// During a receive check, a toggle without an explicit mode ends the check instead
				// of switching modes.
				if (ProjectManager.Project.Mode == ProjectMode.Check)
				{
					CheckCancel();
					return;
				}
				// Toggle: Edit becomes Run, and any other mode reaching this line becomes Edit.
				mode = (ProjectManager.Project.Mode == ProjectMode.Edit) ?
					ProjectMode.Run : ProjectMode.Edit;
			}
			else
			{
				mode = i_mode.Value;
			}

			// Only entering Run is validated; switching to Edit always proceeds.
			if (mode == ProjectMode.Run)
			{
				// ロジック実行モードに変更

				// 機器の登録チェック
				if (pnDeviceList.Controls.Count == 0)
				{
					// An empty device panel blocks Run.
					DialogUtil.Alert("接続機器が登録されていません。");
					return;
				}

				// プロジェクトの編集チェック
				if (ProjectManager.Project.IsEdit)
				{
					// The user must agree to save before running; declining cancels the mode
					// change, so Run always starts from a saved file.
					if (!DialogUtil.Confirm("ロジックが編集されています。実行前に保存してよろしいですか？"))
					{
						// 取り消し
						return;
					}
					// SaveLogic returns false when the file dialog is cancelled, and the switch is
					// then abandoned.
					if (!SaveLogic())
					{
						// 取り消し
						return;
					}
				}

				// IPチェック
				try
				{
					// CheckIP throws when the selected address is no longer present, and the mode
					// stays unchanged.
					CheckIP();
				}
				catch (Exception ex)
				{
					// The exception text is CheckIP's message naming the missing address.
					DialogUtil.Alert(ex.Message);
					return;
				}
			}
			// The mode is set before Inform and UpdateProject, because UpdateProject decides from
			// it whether to start or stop LogicTask.
			ProjectManager.Project.Mode = mode;
			// Pulls the header fields into the model so the running task sees the current name, IP
			// and ports.
			Inform();
			// For Run this starts LogicTask; for Edit it stops the task and re-enables editing.
			UpdateProject();
		}

		/// <summary>
		/// イベント :機器の追加ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void AddDeviceEvent(object sender, EventArgs e)
		{
			// The dialog result and list refresh are handled inside AddDevice.
			AddDevice();
		}

		/// <summary>
		/// イベント :機器の検索ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void SearchDeviceEvent(object sender, EventArgs e)
		{
			// Sender is not used; SearchDevice opens its own dialog.
			SearchDevice();
		}

		/// <summary>
		/// イベント :機器の編集ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void EditDeviceEvent(object sender, EventArgs e)
		{
			// From a device item's context menu or double-click the sender can be the item itself.
			// From the Edit menu it is a ToolStripMenuItem, so the cast yields null and EditDevice
			// falls back to the focused item.
			DeviceItemControl di = sender as DeviceItemControl;
			// A null argument means "use the focused device".
			EditDevice(di);
		}

		/// <summary>
		/// イベント :機器の削除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void RemoveDeviceEvent(object sender, EventArgs e)
		{
			// Same fallback as editing: the remove button and menu items give null here, so
			// RemoveDevice searches for the focused item.
			DeviceItemControl di = sender as DeviceItemControl;
			// Confirmation and cleanup happen inside RemoveDevice.
			RemoveDevice(di);
		}

		/// <summary>
		/// イベント :ロジックの追加ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void AddFunctionEvent(object sender, EventArgs e)
		{
			// Sender is not needed; the new node is created by the dialog.
			AddFunction();
		}

		/// <summary>
		/// イベント :ロジックの編集ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void EditFunctionEvent(object sender, EventArgs e)
		{
			// Non-node senders (menu items, buttons) give null, and EditNode then searches for the
			// focused node.
			NodeItemControl ni = sender as NodeItemControl;
			// Double-click on a node bypasses this and calls EditNode with the node directly.
			EditNode(ni);
		}

		/// <summary>
		/// イベント :ロジックの削除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void RemoveFunctionEvent(object sender, EventArgs e)
		{
			// A null result makes RemoveNode look up the focused node.
			NodeItemControl ni = sender as NodeItemControl;
			// RemoveNode asks for confirmation before deleting.
			RemoveNode(ni);
		}

		/// <summary>
		/// イベント :リンクの解除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void RemoveLinkEvent(object sender, EventArgs e)
		{
			// Null falls back to the focused node, as for edit and remove.
			NodeItemControl ni = sender as NodeItemControl;
			// The count of dropped conditions is reported inside RemoveLink.
			RemoveLink(ni);
		}

		/// <summary>
		/// メニュー クリック【新規】
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mnuNew_Click(object sender, EventArgs e)
		{
			// OpenNewLogic handles the unsaved-changes prompt itself.
			OpenNewLogic();
		}

		/// <summary>
		/// メニュー クリック【保存】
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mnuSave_Click(object sender, EventArgs e)
		{
			// The title marker is refreshed through Project_Edited when the save clears IsEdit, so
			// no UpdateProject is needed here.
			SaveLogic();
		}

		/// <summary>
		/// メニュー クリック【別名で保存】
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mnuSaveAs_Click(object sender, EventArgs e)
		{
			// Forces the file dialog even when the project already has a path.
			SaveLogic(true);
			// Refreshes the title with the possibly new file name; this runs even if the dialog
			// was cancelled.
			UpdateProject();
		}

		/// <summary>
		/// メニュー クリック【読込】
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mnuOpen_Click(object sender, EventArgs e)
		{
			// Without a path argument LoadLogic asks for a file.
			LoadLogic();
		}

		/// <summary>
		/// メニュー クリック【ヘルプ】
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mnuHelp_Click(object sender, EventArgs e)
		{
			// The help file is resolved relative to the executable's directory, not the working
			// directory.
			Process.Start(Path.Combine(Program.ExeDir, Constants.HELP_PATH));
		}

		/// <summary>
		/// メニュー クリック【アプリケーションについて】
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mnuAbout_Click(object sender, EventArgs e)
		{
			// The using block disposes the dialog once it closes.
			using (AboutForm dialog = new AboutForm())
			{
				// Passing this makes the dialog modal to the main window.
				dialog.ShowDialog(this);
			}
		}

		/// <summary>
		/// メニュー クリック【設定】
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mnuSettingOpen_Click(object sender, EventArgs e)
		{
			// Settings are edited inside the dialog; nothing is reloaded here after it closes.
			using (AppSettingForm dialog = new AppSettingForm())
			{
				// Modal to the main form.
				dialog.ShowDialog(this);
			}
		}

		/// <summary>
		/// メニュー クリック【終了】
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mnuExit_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, where unsaved-change and running checks can still cancel
			// the exit.
			Close();
		}

		/// <summary>
		/// イベント :テストボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void btnTest_Click(object sender, EventArgs e)
		{
			// ロジックを1ターン実行する
			try
			{
				// The run below is synchronous on the UI thread, so the wait cursor and status
				// panel cover its duration.
				Cursor.Current = Cursors.WaitCursor;

				// 情報更新
				Inform();

				// Centres the panel on the form. Example: a 910 px wide form and a 402 px panel
				// give Left = 254.
				pnStatus.Left = (Width - pnStatus.Width) / 2;
				pnStatus.Top = (Height - pnStatus.Height) / 2;
				// A one-shot test has no cancel button; the button is only shown for receive
				// checks.
				lbStatus.Text = "ロジックフローを実行中です...";
				btnStatus.Visible = false;
				pnStatus.Visible = true;
				// Forces the panel to paint now, because the message loop is blocked until RunFlow
				// returns.
				pnStatus.Refresh();

				// ロジックを初期化する
				LogicManager.InitFlow(ProjectManager.Field, true);
				// フロー評価する
				LogicManager.RunFlow(ProjectManager.Field, true);
			}
			catch (Exception ex)
			{
				// An exception from Inform's int.Parse or from the flow run is shown, and the
				// finally block still restores the UI.
				DialogUtil.Alert(ex.Message);
			}
			finally
			{
				// The finally block runs on both success and failure.
				Cursor.Current = Cursors.Default;

				pnStatus.Visible = false;
				// Redraws devices, variables and flow so the values produced by the test run
				// become visible.
				UpdateProject();
			}
		}

		/// <summary>
		/// 受信チェックボタンクリック
		/// </summary>
		/// <param name="sender"><see cref="Button"/></param>
		/// <param name="e"><see cref="EventArgs"/></param>
		void btnCheck_Click(object sender, EventArgs e)
		{
			// モードチェック
			if (pnDeviceList.Controls.Count == 0)
			{
				// A receive check with no devices is refused before the mode changes.
				DialogUtil.Alert("接続機器が登録されていません。");
				return;
			}

			// Any exception from the steps below ends in the alert at the bottom.
			try
			{
				// Reset to the default cursor in CheckCancel.
				Cursor.Current = Cursors.WaitCursor;

				// モードを無条件に変更する
				ProjectManager.Project.Mode = ProjectMode.Check;

				// 情報更新
				Inform();

				// UIを修正する
				ChangeUIEnable();

				// Same centring as the test run.
				pnStatus.Left = (Width - pnStatus.Width) / 2;
				pnStatus.Top = (Height - pnStatus.Height) / 2;
				lbStatus.Text = "受信チェック中です...";
				// Paired with the removal in CheckCancel. The handler is attached once per check,
				// so the cancel button raises CheckCancel once.
				this.btnStatus.Click += new EventHandler(CheckCancel);
				this.btnStatus.Visible = true;
				pnStatus.Visible = true;
				pnStatus.Refresh();

				// 編集状態をリセットする
				LogicManager.InitFlow(ProjectManager.Field, true);

				// UpdateProject is not called on this path; it would stop the task, because Check
				// falls into its default branch.
				if (LogicTask == null)
				{
					// A failure to construct or start the task is treated as the port being busy.
					try
					{
						// 再描画
						UpdateDelegate dgd = new UpdateDelegate(UpdateDeviceList);
						// Each delegate wraps a parameterless redraw so it can be passed to
						// Invoke.
						UpdateDelegate dgv = new UpdateDelegate(UpdateVariable);
						// The same three redraws that UpdateProject runs for Run mode.
						UpdateDelegate dgf = new UpdateDelegate(UpdateFlow);
						// キャンセル
						UpdateDelegate dgCancel = new UpdateDelegate(CheckCancel);
						// タスク開始
						LogicTask = new ControlTask(
							delegate () {
								// Invoke runs each redraw on the form's UI thread, so the task may
								// call these callbacks from its own thread.
								Invoke(dgd);
								Invoke(dgv);
								Invoke(dgf);
							},
							delegate () { Invoke(dgCancel); },
							true
						);

						// 1秒間隔
						LogicTask.Start(1000);
					}
					catch (Exception ex)
					{
						// Example message text includes the data port from the header box, such as
						// 16520.
						DialogUtil.Alert($"通信を開始できませんでした。指定ポート({this.txtDataPort.Text})が使用中です。\n\n{ex.Message}");
						// Reverts to Edit so UpdateProject re-enables the editing controls.
						ProjectManager.Project.Mode = ProjectMode.Edit;
						// The failed task was never assigned, so UpdateProject's default branch
						// has nothing to stop.
						UpdateProject();
						// Skips the outer handler, since the error was already reported.
						return;
					}
				}
			}
			catch (Exception ex)
			{
				// Covers errors from Inform or InitFlow, which occur before the task starts.
				DialogUtil.Alert(ex.Message);
			}
		}

		/// <summary>
		/// イベント :通信チェックキャンセル
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void CheckCancel(object sender, System.EventArgs e)
		{
			// Adapts the button's EventHandler signature to the parameterless cancel.
			CheckCancel();
		}

		/// <summary>
		/// キャンセル
		/// </summary>
		void CheckCancel()
		{
			// Undoes the status display set up by btnCheck_Click.
			Cursor.Current = Cursors.Default;
			pnStatus.Visible = false;
			// A new delegate for the same method and target compares equal, so this removes the
			// handler added when the check started.
			this.btnStatus.Click -= new EventHandler(CheckCancel);

			// モードを無条件に変更する
			ProjectManager.Project.Mode = ProjectMode.Edit;
			// Re-enables editing controls for Edit mode.
			ChangeUIEnable();
			// In Edit mode UpdateProject's default branch stops and clears LogicTask, which ends
			// the check.
			UpdateProject();
		}

		/// <summary>
		/// 終了時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// プロジェクトの編集チェック
			if (ProjectManager.Project.IsEdit)
			{
				// Yes saves, No discards the edits and continues closing, and Cancel keeps the
				// window open.
				DialogResult result = DialogUtil.YNCQuestion("編集内容が保存されていません。終了前に保存しますか？" + "\n\n(ツールの終了を中止する場合はキャンセルを選択して下さい)");
				if (result == DialogResult.Cancel)
				{
					// Setting e.Cancel aborts the close.
					e.Cancel = true;
					return;
				}
				else if (result == DialogResult.Yes && !SaveLogic())
				{
					// The file dialog was cancelled: nothing is saved, so the form stays open.
					e.Cancel = true;
					// Settings are not saved when the close is cancelled.
					return;
				}
			}

			// プロジェクトの実行中チェック
			if (ProjectManager.Project.Mode != ProjectMode.Edit)
			{
				// Applies to Run and Check alike, because both differ from Edit.
				if (!DialogUtil.Confirm("現在ロジックを実行中です。終了してもよろしいですか？"))
				{
					// Keeps the logic running.
					e.Cancel = true;
					return;
				}
			}

			// タスクの解放
			if (LogicTask != null)
			{
				// The task is stopped before the shared socket is closed below.
				LogicTask.Stop();
				LogicTask = null;
			}

			// ソケットをクローズする
			CCMClient.Close();

			// ユーザ設定情報を保存する
			if (WindowState == FormWindowState.Normal)
			{
				// In the normal window state the current bounds are the ones to restore next time.
				SettingManager.Settings.Position = this.Location;
				SettingManager.Settings.WindowSize = this.Size;
			}
			else
			{
				// 復帰描画サイズで保存する
				SettingManager.Settings.Position = this.RestoreBounds.Location;
				// When maximized or minimized, RestoreBounds holds the normal-state bounds, so the
				// next launch does not start at the maximized size.
				SettingManager.Settings.WindowSize = this.RestoreBounds.Size;
			}
			// Persists the window bounds; the settings file is written only on a completed close.
			SettingManager.Save();
		}

		/// <summary>
		/// 新規プロジェクト作成
		/// </summary>
		void OpenNewLogic()
		{
			// プロジェクトの編集チェック
			if ((ProjectManager.Project != null) && ProjectManager.Project.IsEdit)
			{
				// The same Yes/No/Cancel rule as closing: Cancel or a cancelled save leaves the
				// current project open.
				DialogResult result = DialogUtil.YNCQuestion("編集内容が保存されていません。新規プロジェクトを開く前に保存しますか？" + "\n\n(新規プロジェクト作成を中止する場合はキャンセルを選択して下さい)");
				if (result == DialogResult.Cancel)
				{
					// The current project is kept.
					return;
				}
				else if (result == DialogResult.Yes && !SaveLogic())
				{
					// The save dialog was cancelled, so nothing is replaced.
					return;
				}
			}

			// 新規
			ProjectManager.CreateProject();
			// Defaults to the first local address, which requires Program.IpList to be non-empty.
			ProjectManager.Project.IPAddress = Program.IpList[0];
			// The handler is attached to the new Field each time a project is created or loaded,
			// so the title marker tracks the current project.
			ProjectManager.Field.Edited += new EventHandler(Project_Edited);
			// A brand-new project starts out unmodified.
			ProjectManager.Field.IsEdit = false;
			IsDeviceCleanup = true;
			// Both lists are rebuilt from the new project's empty model.
			IsFlowCleanup = true;

			// Resets the header, the title and the mode-dependent UI.
			UpdateProject();
		}

		/// <summary>
		/// 基本情報取得
		/// </summary>
		void Inform()
		{
			// Copies the header UI into the model; every save, test and mode change calls it first
			// so the model holds the on-screen values.
			ProjectManager.Project.Name = txtProjectName.Text;
			// SelectedItem must be set, which UpdateProject does by assigning the project's IP to
			// the drop-down's Text.
			ProjectManager.Project.IPAddress = cbIPAddress.SelectedItem.ToString();
			ProjectManager.Field.Name = txtTargetName.Text;
			ProjectManager.Field.UECSVersion = txtUECSVer.Text;
			// int.Parse throws on empty text; NumericBox is configured without minus or decimal
			// input.
			ProjectManager.Field.UDPDataPortNo = int.Parse(txtDataPort.Text);
			// The scan port is stored separately from the data port, although both default to
			// 16520.
			ProjectManager.Field.UDPScanPortNo = int.Parse(txtScanPort.Text);
		}

		/// <summary>
		/// プロジェクト保存
		/// </summary>
		/// <returns></returns>
		bool SaveLogic(bool saveAs = false)
		{
			// A null path marks a project that was never saved.
			string path = ProjectManager.Project.Path;
			if (saveAs || (path == null))
			{
				// The dialog returns null when the user cancels.
				path = DialogUtil.OpenFile();
			}
			if (path == null)
			{
				// Callers treat false as "cancel the surrounding action".
				return false;
			}

			// スキャン設定採用
			Inform();
			// Inform runs first, so the file contains the header values as shown on screen.
			ProjectManager.Save(path);

			// True only after ProjectManager.Save returned without throwing.
			return true;
		}

		/// <summary>
		/// プロジェクト読込
		/// </summary>
		/// <returns></returns>
		bool LoadLogic(string path = null)
		{
			// プロジェクトの編集チェック
			if ((ProjectManager.Project != null) && ProjectManager.Project.IsEdit)
			{
				// The unsaved prompt is shown before any file is chosen, so cancelling it leaves
				// everything unchanged.
				DialogResult result = DialogUtil.YNCQuestion("編集内容が保存されていません。別のプロジェクトを開く前に保存しますか？" + "\n\n(別のプロジェクト読込を中止する場合はキャンセルを選択して下さい)");
				if (result == DialogResult.Cancel)
				{
					// False tells MainForm_Load not to apply the run switch or auto-start.
					return false;
				}
				else if (result == DialogResult.Yes && !SaveLogic())
				{
					// The save dialog was cancelled, so the current project is kept.
					return false;
				}
			}
			// Callers passing a path (command line, auto-load, file drop) skip the open dialog.
			if (path == null)
			{
				// Null here means the open dialog was cancelled.
				path = DialogUtil.LoadFile();
				if (path == null)
				{
					// Cancelling the dialog leaves the current project untouched.
					return false;
				}
			}

			// A failed load leaves the previous project in ProjectManager; only the alert is
			// shown.
			try
			{
				// Replaces ProjectManager.Project and Field on success.
				ProjectManager.Load(path);
			}
			catch (Exception ex)
			{
				// The exception message is shown as is.
				DialogUtil.Alert(ex.Message);
				// No UI update happens, so the screen still shows the previous project.
				return false;
			}
			// Subscribes to the newly loaded Field, as OpenNewLogic does.
			ProjectManager.Field.Edited += new EventHandler(Project_Edited);
			// A freshly loaded file counts as unmodified.
			ProjectManager.Field.IsEdit = false;
			IsDeviceCleanup = true;
			// Forces both panels to rebuild from the loaded model.
			IsFlowCleanup = true;
			// Applies the loaded project's mode, so a project loaded in Run mode would start its
			// task here.
			UpdateProject();

			// Callers use true to go on and apply the run switch or auto-start.
			return true;
		}

		/// <summary>
		/// プロジェクト情報再読込
		/// </summary>
		void UpdateProject()
		{
			// The title is rebuilt from scratch, which also drops any "* " marker.
			this.Text = Program.Title;
			if (ProjectManager.Project.Path != null)
			{
				// Only the file name is shown, e.g. "C:\logic\a.xml" gives " [a.xml]".
				this.Text += string.Format(" [{0}]", Path.GetFileName(ProjectManager.Project.Path));
			}
			else
			{
				// Shown while the project has no path yet.
				this.Text += " [新規ロジック]";
			}
			txtProjectName.Text = ProjectManager.Project.Name;
			txtTargetName.Text = ProjectManager.Field.Name;
			txtUECSVer.Text = ProjectManager.Field.UECSVersion;
			txtDataPort.Text = ProjectManager.Field.UDPDataPortNo.ToString();
			txtScanPort.Text = ProjectManager.Field.UDPScanPortNo.ToString();
			// Assigning Text to a DropDownList selects the matching item, which Inform later reads
			// through SelectedItem.
			cbIPAddress.Text = ProjectManager.Project.IPAddress;

			// UI部品の設定変更
			ChangeUIEnable();

			// Run starts the task if none is running. Every other mode, Check included, stops it,
			// so UpdateProject must not be called during a receive check.
			switch (ProjectManager.Project.Mode)
			{
				case ProjectMode.Run:
					// An already running task is kept, so repeated UpdateProject calls in Run do
					// not restart it.
					if (LogicTask == null)
					{
						// Construction or Start can throw when the port is in use.
						try
						{
							// 再描画
							UpdateDelegate dgd = new UpdateDelegate(UpdateDeviceList);
							// Same redraw callbacks as the receive check; only the last
							// constructor argument differs (false here, true there).
							UpdateDelegate dgv = new UpdateDelegate(UpdateVariable);
							UpdateDelegate dgf = new UpdateDelegate(UpdateFlow);
							// キャンセル
							UpdateDelegate dgCancel = new UpdateDelegate(CheckCancel);
							// タスク開始
							LogicTask = new ControlTask(
								delegate () {
									// Marshalled to the UI thread because the task calls back from
									// its own thread.
									Invoke(dgd);
									Invoke(dgv);
									Invoke(dgf);
								},
								delegate () { Invoke(dgCancel); },
								false
							);

							// LogicTask実行
							LogicTask.Start(1000);
						}
						catch (Exception ex)
						{
							// The port number comes from the header text box.
							DialogUtil.Alert(string.Format("通信を開始できませんでした。指定ポート({0})が使用中です。\n\n{1}", this.txtDataPort.Text, ex.Message));
							// Falls back to Edit mode.
							ProjectManager.Project.Mode = ProjectMode.Edit;
							// The recursive call takes the default branch and performs the
							// redraws, so this call returns early.
							UpdateProject();
							// Skips the redraws below, which the recursive call already did.
							return;
						}
					}
					break;

				// Covers Edit and Check.
				default:
					// タスクを停止する
					if (LogicTask != null)
					{
						// The task is stopped before the reference is dropped, so the next Run
						// creates a fresh one.
						LogicTask.Stop();
						LogicTask = null;
					}
					break;
			}

			// 再描画
			UpdateDeviceList();
			// Flow, devices and variables are all redrawn after any mode change.
			UpdateFlow();
			UpdateVariable();
		}

		/// <summary>
		/// UI部品の許可設定
		/// </summary>
		void ChangeUIEnable()
		{
			// Only the default (Edit) branch sets this to true, so Run and Check both lock every
			// editing control listed at the end.
			bool enable = false;
			switch (ProjectManager.Project.Mode)
			{
				case ProjectMode.Check:
					// Start, Stop and the Mode menu are disabled during a check; the status
					// panel's cancel button or Ctrl+Enter ends it.
					this.btnStart.Enabled = false;
					this.btnStop.Enabled = false;
					this.mnuMode.Enabled = false;
					// The elapsed-time timer is not started for checks.
					this.lblStatus.Text = "受信チェック中…";
					break;

				case ProjectMode.Run:
					// Start and Stop stay enabled in Run so the user can stop.
					this.btnStart.Text = "実行中";
					this.btnStop.Text = "停止";
					this.btnStart.BackColor = Constants.LogicRunModeColor;
					this.btnStop.BackColor = Constants.DisableColor;
					this.mnuEditMode.Checked = false;
					this.mnuLogicMode.Checked = true;
					this.btnCheck.Visible = false;
					this.btnTest.Visible = false;
					this.pnlHeaderLine.Visible = true;

					// Each call in Run mode restarts the elapsed clock from the current time.
					LogicStartTime = DateTime.Now;
					// Ticks every 300 ms, updating elapsed time and the header line.
					this.ElapseTimer.Start();
					break;

				default:
					// 機器・ロジックの編集可能化
					this.btnStart.Text = "実行";
					// Edit mode re-enables everything the Check branch disabled.
					this.btnStop.Text = "停止中";
					this.lblStatus.Text = "編集中";
					this.btnStart.BackColor = Constants.DisableColor;
					this.btnStop.BackColor = Constants.EditModeColor;
					this.mnuEditMode.Checked = true;
					this.mnuLogicMode.Checked = false;
					this.btnStart.Enabled = true;
					this.btnStop.Enabled = true;
					this.mnuMode.Enabled = true;
					this.btnCheck.Visible = true;
					this.btnTest.Visible = true;
					this.pnlHeaderLine.Visible = false;
					// Unlocks all editing controls below.
					enable = true;

					// Stops the elapsed-time and blink updates.
					this.ElapseTimer.Stop();
					break;
			}

			// UI許可設定
			NodeMenu.Enabled = enable;
			DeviceMenu.Enabled = enable;
			// The Edit menu holds the test and receive-check items, so those also lock outside
			// Edit.
			this.mnuEdit.Enabled = enable;
			this.mnuNew.Enabled = enable;
			this.mnuOpen.Enabled = enable;
			// The remove buttons are enabled here, but UpdateDeviceList and RemoveDevice may
			// disable them again when nothing is selectable.
			this.btSearchDevice.Enabled = enable;
			this.btAddDevice.Enabled = enable;
			this.btRemoveDevice.Enabled = enable;
			this.btAddFunc.Enabled = enable;
			this.btRemoveFunc.Enabled = enable;
			// Locks the project name, IP and port fields outside Edit.
			this.pnProjectInfo.Enabled = enable;
			// The whole form background tints with the run colour while running or checking.
			this.BackColor = enable ? SystemColors.Menu : Constants.LogicRunModeColor;
		}

		/// <summary>
		/// 実行時のリフレッシュ処理
		/// </summary>
		void ElapseTimer_Tick(object sender, EventArgs e)
		{
			// TimeSpan custom format: 1 day 2 h 3 min 4 s renders as "1日2時間3分4秒 経過".
			lblStatus.Text = string.Format("{0:d'日'h'時間'm'分's'秒 経過'}", DateTime.Now - LogicStartTime);


			// 水色の点滅処理
			FeedCounter = (FeedUpFlg) ? FeedCounter + 10 : FeedCounter - 10;
			// The counter starts at 255, so the first tick gives 245 and clamps to 50. It then
			// steps 40, 30, 20, 10, 0 and back up, bouncing between 0 and 50 in steps of 10.
			if (FeedCounter >= 50)
			{
				// Reaching the top reverses the direction to downward.
				FeedUpFlg = false;
				FeedCounter = 50;
			}
			else if (FeedCounter <= 0)
			{
				// Reaching the bottom reverses the direction to upward.
				FeedUpFlg = true;
				FeedCounter = 0;
			}

			// Blends the run colour toward white by FeedCounter percent: at 50 each channel moves
			// halfway to 255, and at 0 the colour is unchanged.
			Color col = Constants.LogicRunModeColor;
			col = Color.FromArgb(255,
				col.R + (int)((255 - col.R) * (FeedCounter / 100d)),
				col.G + (int)((255 - col.G) * (FeedCounter / 100d)),
				col.B + (int)((255 - col.B) * (FeedCounter / 100d)));

			// Paints directly onto the header line instead of invalidating it; the next repaint of
			// that panel replaces the colour.
			using (var b = new SolidBrush(col))
			using (var g = this.pnlHeaderLine.CreateGraphics())
			{
				// Fills the whole strip, which is 3 px tall and docked at the bottom of the
				// header.
				g.FillRectangle(b, this.pnlHeaderLine.ClientRectangle);
			}
		}

		/// <summary>
		/// 機器の追加ダイアログの起動と追加処理
		/// </summary>
		void AddDevice()
		{
			using EditDeviceForm dialog = new EditDeviceForm();
			// Modal; the dialog itself adds the device to the model.
			DialogResult result = dialog.ShowDialog(this);
			// Cancel leaves the list untouched.
			if (result == DialogResult.OK)
			{
				IsDeviceCleanup = true;
				// Rebuilds the device items from the model.
				UpdateDeviceList();
				// Focuses the last item, which is the last device in Field.DeviceList after the
				// rebuild.
				pnDeviceList.Controls[pnDeviceList.Controls.Count - 1].Focus();
			}
		}

		/// <summary>
		/// 機器の探索ダイアログの起動と追加処理
		/// </summary>
		void SearchDevice()
		{
			using (SearchCCMForm dialog = new SearchCCMForm())
			{
				// The search dialog adds the devices it finds.
				DialogResult result = dialog.ShowDialog(this);
				if (result == DialogResult.OK)
				{
					// The list is rebuilt only after OK.
					IsDeviceCleanup = true;
					UpdateDeviceList();
				}
			}
		}

		/// <summary>
		/// 機器の編集ダイアログの起動処理
		/// </summary>
		/// <param name="targetItem">編集対象機器 (省略時はフォーカスされている機器)</param>
		void EditDevice(DeviceItemControl targetItem = null)
		{
			// With no explicit target, the focused device item is used.
			if (targetItem == null)
			{
				foreach (Control ctl in pnDeviceList.Controls)
				{
					// 機器か確認する
					targetItem = ctl as DeviceItemControl;
					// targetItem is reset on every non-match, so it ends null when no item has
					// focus.
					if ((targetItem != null) && targetItem.IsFocus)
					{
						break;
					}
					targetItem = null;
				}
			}

			// Nothing happens when no device is focused.
			if (targetItem != null)
			{
				using EditDeviceForm dialog = new EditDeviceForm(targetItem.Device);
				DialogResult result = dialog.ShowDialog(this);
				if (result == DialogResult.OK)
				{
					// Refreshes the item from the edited device.
					targetItem.Reload();
					// Flow nodes that display this device are rebuilt too.
					IsFlowCleanup = true;
					IsDeviceCleanup = true;
					UpdateDeviceList();
					// Device lists are redrawn before the flow.
					UpdateFlow();
				}
			}
		}

		/// <summary>
		/// 機器の削除処理
		/// </summary>
		/// <param name="targetItem">削除対象機器 (省略時はフォーカスされている機器)</param>
		void RemoveDevice(DeviceItemControl targetItem = null)
		{
			// With no explicit target, the focused device item is used.
			if (targetItem == null)
			{
				foreach (Control ctl in pnDeviceList.Controls)
				{
					// 機器か確認する
					targetItem = ctl as DeviceItemControl;
					// Stops at the first focused device.
					if ((targetItem != null) && targetItem.IsFocus)
					{
						break;
					}
					// Cleared so a non-device or unfocused control does not remain the target.
					targetItem = null;
				}
			}

			// No focused device means nothing to remove.
			if (targetItem != null)
			{
				// フローで使用していれば警告する
				if (FlowManager.GetDeviceNodes(targetItem.Device.DeviceID).Count > 0)
				{
					// A device still referenced by flow nodes gets a stronger warning.
					if (!DialogUtil.Confirm($"[{targetItem.Device.Name}]はフローで使用中です。削除してよろしいですか？"))
					{
						return;
					}
				}
				else
				{
					// An unused device gets a plain confirmation.
					if (!DialogUtil.Confirm($"[{targetItem.Device.Name}]を削除します。よろしいですか？"))
					{
						return;
					}
				}
				// Returns how many conditions were dropped with the device's links; 0 means none.
				int count = ProjectManager.RemoveDevice(targetItem.Device);
				IsFlowCleanup = true;
				IsDeviceCleanup = true;
				// The flow is rebuilt first, because its nodes referring to the device are gone.
				UpdateFlow();
				UpdateDeviceList();
				if (count > 0)
				{
					// Example: two dropped conditions produce "条件式[2]件".
					DialogUtil.Alert("フロー接続解除により、条件式[" + count + "]件が削除されました。" + "\n" + "条件が意図しないものとなったり、エラーとなる可能性があります。" + "\n" + "関連する制御の条件式を確認して下さい。");
				}

				// The removed item had the focus, so nothing is selected now.
				this.btRemoveDevice.Enabled = false;
			}
		}

		/// <summary>
		/// 機器リストの再描画
		/// </summary>
		void UpdateDeviceList()
		{
			// Suspends layout so adding many items does not relayout after each one.
			pnDeviceList.SuspendLayout();

			// A rebuild recreates every item and re-attaches its handlers.
			if (IsDeviceCleanup)
			{
				pnDeviceList.Controls.Clear();
				foreach (Device device in ProjectManager.Field.DeviceList)
				{
					// Each item wraps one model Device.
					DeviceItemControl di = new DeviceItemControl(device);
					di.DragStart += new EventHandler(DeviceItem_DragStart);
					di.DragEnd += new EventHandler(DeviceItem_DragEnd);
					// The shared context menu's Edit and Delete entries act on this item when it
					// is the sender, otherwise on the focused one.
					di.ContextMenuStrip = DeviceMenu;
					di.Enter += (sender, e) =>
					{
						// Selecting a device enables removal only in Edit mode.
						if (ProjectManager.Project.Mode != ProjectMode.Edit)
						{
							return;
						}
						this.btRemoveDevice.Enabled = true;
					};
					// A double-click passes the item itself, so no focus search is needed.
					di.DoubleClick += (sender, e) => EditDevice((DeviceItemControl)sender);
					// A value change on a device item repaints the flow so its nodes show the new
					// value.
					di.ValueEdited += (sender, e) => UpdateFlow();

					pnDeviceList.Controls.Add(di);
				}
			}
			else
			{
				// 再構築不要であれば、単純に再描画
				foreach (Control ctl in pnDeviceList.Controls)
				{
					// Repaints existing items, e.g. with values updated by the running task.
					ctl.Refresh();
				}
			}
			if (ProjectManager.Field.DeviceList.Count == 0)
			{
				// An empty list leaves nothing to remove.
				btRemoveDevice.Enabled = false;
			}

			// Later calls only repaint until a change sets the flag again.
			IsDeviceCleanup = false;
			pnDeviceList.ResumeLayout();
			// Forces an immediate repaint after the layout resumes.
			pnDeviceList.Refresh();
		}

		/// <summary>
		/// 変数リストの再描画
		/// </summary>
		void UpdateVariable()
		{
			// Items are created once, while the panel is empty; later calls only repaint them.
			if (VarPanel.Controls.Count == 0)
			{
				int idx = 0;
				foreach (Model.Valiable variable in ProjectManager.Field.VariableList)
				{
					VariableItemControl vi = new VariableItemControl();
					// Each item receives its position in VariableList through Tag, starting at 0.
					vi.Tag = idx++;
					VarPanel.Controls.Add(vi);
				}
			}
			else
			{
				// 作成済みであれば、単純に再描画
				foreach (Control ctl in VarPanel.Controls)
				{
					// Repaints values without recreating the items.
					ctl.Refresh();
				}
			}
			// Forces an immediate repaint of the panel.
			VarPanel.Refresh();
		}

		/// <summary>
		/// 制御の追加ダイアログの起動と追加処理
		/// </summary>
		void AddFunction()
		{
			using EditFunctionForm dialog = new EditFunctionForm();
			// The dialog adds the new function to the flow model.
			DialogResult result = dialog.ShowDialog(this);
			if (result == DialogResult.OK)
			{
				IsFlowCleanup = true;
				// Rebuilds the node controls.
				UpdateFlow();
				// Focuses the last node control, which belongs to the last node in Field.NodeList.
				pnLogicFlow.Controls[pnLogicFlow.Controls.Count - 1].Focus();
			}
		}

		/// <summary>
		/// 制御の編集ダイアログの起動処理
		/// </summary>
		/// <param name="targetItem">編集対象ノード (省略時はフォーカスされているノード)</param>
		void EditNode(NodeItemControl targetItem = null)
		{
			// 制御未選択のときは、フォーカスチェックを行う
			if (targetItem == null)
			{
				// Only node controls are considered.
				foreach (Control ctl in pnLogicFlow.Controls)
				{
					// 制御か確認する
					targetItem = ctl as NodeItemControl;
					// The first focused node wins.
					if ((targetItem != null) && targetItem.IsFocus)
					{
						break;
					}
					// Reset on every non-match, so the search ends null when nothing is focused.
					targetItem = null;
				}
			}

			if (targetItem != null)
			{
				Node node = targetItem.Node;

				// A node is either a function (control) node or a device node placed on the flow,
				// and each kind opens its own dialog.
				if (node.IsFunction)
				{
					using EditFunctionForm dialog = new EditFunctionForm(node.GetFunction());
					DialogResult result = dialog.ShowDialog(this);
					if (result == DialogResult.OK)
					{
						IsFlowCleanup = true;
						// Editing a function also rebuilds the device list.
						IsDeviceCleanup = true;
						UpdateDeviceList();
						UpdateFlow();
					}
				}
				else
				{
					using EditDeviceForm dialog = new EditDeviceForm(node.GetDevice());
					// The device dialog edits the device behind the node, not the node.
					DialogResult result = dialog.ShowDialog(this);
					if (result == DialogResult.OK)
					{
						// Only the flow is rebuilt after a device-node edit; the device list is
						// repainted.
						IsFlowCleanup = true;
						UpdateDeviceList();
						UpdateFlow();
					}
				}
			}
		}

		/// <summary>
		/// リンクの削除処理
		/// </summary>
		/// <param name="targetItem">削除対象ノード (省略時はフォーカスされているノード)</param>
		void RemoveLink(NodeItemControl targetItem = null)
		{
			// 制御未選択のときは、フォーカスチェックを行う
			if (targetItem == null)
			{
				// Falls back to the focused node when no target is given.
				foreach (Control ctl in pnLogicFlow.Controls)
				{
					// 制御か確認する
					targetItem = ctl as NodeItemControl;
					// Same focus search as EditNode.
					if ((targetItem != null) && targetItem.IsFocus)
					{
						break;
					}
					// Reset so the search ends null when nothing is focused.
					targetItem = null;
				}
			}

			// A missing target ends without changes.
			if (targetItem != null)
			{
				// 影響有無拾う
				int count = FlowManager.DisconnectLink(targetItem.Node);
				// The count is the number of conditions that referred to the removed links.
				if (count > 0)
				{
					DialogUtil.Alert(
						"フロー接続解除により、条件式[" + count + "]件が削除されました。" + "\n" +
						"条件が意図しないものとなったり、エラーとなる可能性があります。\n" +
						"関連する制御の条件式を確認して下さい。");
				}
				// The flag is not set, so nodes are repainted and the links are redrawn by the
				// panel's Paint.
				UpdateFlow();

				// 再描画
				pnLogicFlow.Refresh();
			}
		}

		/// <summary>
		/// 制御の削除処理
		/// </summary>
		/// <param name="targetItem">削除対象ノード (省略時はフォーカスされているノード)</param>
		void RemoveNode(NodeItemControl targetItem = null)
		{
			// Falls back to the focused node when no target is given.
			if (targetItem == null)
			{
				foreach (Control ctl in pnLogicFlow.Controls)
				{
					// 制御か確認する
					targetItem = ctl as NodeItemControl;
					// Same focus search as EditNode.
					if ((targetItem != null) && targetItem.IsFocus)
					{
						break;
					}
					// Reset so the search ends null when nothing is focused.
					targetItem = null;
				}
			}

			// 警告を出す
			if (targetItem != null)
			{
				// Always asks before removing, even for unconnected nodes.
				if (!DialogUtil.Confirm($"[{targetItem.Node.Name}]をフローから削除します。よろしいですか？"))
				{
					return;
				}
				// 影響有無拾う
				int count = FlowManager.RemoveNode(targetItem.Node);
				// The count is the number of conditions dropped with the node's links.
				if (count > 0)
				{
					DialogUtil.Alert(
						"フロー接続解除により、条件式[" + count + "]件が削除されました。" + "\n" +
						"条件が意図しないものとなったり、エラーとなる可能性があります。\n" +
						"関連する制御の条件式を確認して下さい。");
				}

				// フローから外す
				pnLogicFlow.Controls.Remove(targetItem);

				// The removed node had the focus, so the remove button goes off.
				this.btRemoveFunc.Enabled = false;

				// 再描画
				pnLogicFlow.Refresh();
			}
		}

		/// <summary>
		/// ロジックフローの再描画
		/// </summary>
		void UpdateFlow()
		{
			// Suspends layout while node controls are added or repainted.
			pnLogicFlow.SuspendLayout();
			// The getter returns negative offsets, e.g. (-120, 0) when scrolled 120 px to the
			// right.
			Point currentPos = pnLogicFlow.AutoScrollPosition;

			// ノードを再配置
			if (IsFlowCleanup)
			{
				// Scrolls to the origin first so the Locations from GetDrawPoint are relative to
				// the unscrolled canvas.
				pnLogicFlow.AutoScrollPosition = new Point(0, 0);
				// Old node controls are discarded before recreating them from NodeList.
				pnLogicFlow.Controls.Clear();
				foreach (Node node in ProjectManager.Field.NodeList)
				{
					// One control per model node.
					NodeItemControl item = new NodeItemControl(node);
					item.ContextMenuStrip = NodeMenu;
					// ドラッグイベントを登録する
					item.DragStart += new EventHandler(NodeItem_DragStart);
					// Drag start and end drive the drop highlight painted in pnLogicFlow_Paint.
					item.DragEnd += new EventHandler(NodeItem_DragEnd);
					// サイズ設定
					item.Size = FlowManager.NodeSize;
					// 描画位置を登録する
					item.Location = FlowManager.GetDrawPoint(node.X, node.Y);
					// イベントを追加する
					item.Enter += (sender, e) =>
					{
						if (ProjectManager.Project.Mode == ProjectMode.Edit)
						{
							// The remove button is enabled only in Edit mode.
							this.btRemoveFunc.Enabled = true;
						}
					};
					// Double-click edits the clicked node directly.
					item.DoubleClick += (sender, e) => EditNode((NodeItemControl)sender);
					// Redraws the canvas so link lines follow a dropped node.
					item.DragDrop += (sender, e) => this.pnLogicFlow.Refresh();
					// Added while the scroll is still at the origin.
					pnLogicFlow.Controls.Add(item);
				}
				// 元の位置に戻す
				pnLogicFlow.AutoScrollPosition = new Point(-currentPos.X, -currentPos.Y);
			}
			else
			{
				// 再構築不要であれば、単純に再描画
				foreach (NodeItemControl ctl in pnLogicFlow.Controls)
				{
					ctl.Refresh();
				}
				// Processes pending paints right away.
				pnLogicFlow.Update();
			}
			// Later calls only repaint until a change sets the flag again.
			IsFlowCleanup = false;

			pnLogicFlow.ResumeLayout();
			// Triggers Paint, which draws the link lines.
			pnLogicFlow.Refresh();
		}

		/// <summary>
		/// ロジックフローParnelの描画
		/// </summary>
		void pnLogicFlow_Paint(object sender, PaintEventArgs e)
		{
			// 制御が未作成の場合は表示しない
			if ((ProjectManager.Field.NodeList == null) || (ProjectManager.Field.NodeList.Count <= 1))
			{
				// With zero or one node there are no links, and no drop highlight is painted
				// either.
				return;
			}

			// The sender is the panel that raised Paint.
			var panel = (Panel)sender;

			// ドラッグ中は、描画先をハイライトして表示する
			if (FlowManager.DraggingNode != null)
			{
				// The highlight is shown only while a node is being dragged.
				FlowManager.PaintDropPoint(panel, e.Graphics);
			}

			// 条件リンク線の描画
			if ((ProjectManager.Field.LinkList != null) &&
				(ProjectManager.Field.LinkList.Count > 0))
			{
				// The scroll offset is passed so the lines line up with the scrolled node
				// controls.
				FlowManager.PaintLinkLine(panel.AutoScrollPosition, e.Graphics);
			}
		}

		/// <summary>
		/// ロジックフロー :ノード ドラッグイベント(開始、終了)
		/// </summary>
		/// <param name="sender">ドラッグ元ノードアイテム</param>
		/// <param name="e">なし</param>
		void NodeItem_DragStart(object sender, EventArgs e)
		{
			// Setting DraggingNode makes every later Paint also show the drop points.
			FlowManager.DraggingNode = ((NodeItemControl)sender).Node;
			// Paints once immediately instead of waiting for a repaint.
			using (Graphics g = pnLogicFlow.CreateGraphics()) FlowManager.PaintDropPoint(pnLogicFlow, g);
		}
		/// <summary>
		/// Clearing DraggingNode and refreshing erases the highlight.
		/// </summary>
		void NodeItem_DragEnd(object sender, EventArgs e)
		{
			// Ends the drop-point highlight.
			FlowManager.DraggingNode = null;
			// The repaint removes the highlight.
			pnLogicFlow.Refresh();
		}

		/// <summary>
		/// ロジックフロー :機器 ドラッグイベント(開始、終了)
		/// </summary>
		/// <param name="sender">ドラッグ元機器アイテム</param>
		/// <param name="e">なし</param>
		void DeviceItem_DragStart(object sender, EventArgs e)
		{
			// A device drag shows the drop grid instead of node drop points; it is drawn directly
			// and erased by the refresh in DeviceItem_DragEnd.
			using (Graphics g = pnLogicFlow.CreateGraphics()) FlowManager.PaintDropGrid(pnLogicFlow, g);
		}
		/// <summary>
		/// Erases the grid drawn at drag start.
		/// </summary>
		void DeviceItem_DragEnd(object sender, EventArgs e)
		{
			// Refresh repaints over the grid.
			pnLogicFlow.Refresh();
		}

		/// <summary>
		/// ロジックフロー :がドラッグエンター
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void pnLogicFlow_DragEnter(object sender, DragEventArgs e)
		{
			// The sender is the control under the cursor.
			Control ctl = (Control)sender;
			// Refused unless the checks below find a Device or a Node.
			e.Effect = DragDropEffects.None;

			// フローレイアウトであることを判定する
			if (ctl.Name == pnLogicFlow.Name)
			{
				// 機器であればコピー
				if (e.Data.GetDataPresent(typeof(Device)))
				{
					// Dropping a device adds a new node and leaves the device in the list.
					e.Effect = DragDropEffects.Copy;
				}

				// 制御であれば登録地点変更
				else if (e.Data.GetDataPresent(typeof(Node)))
				{
					// Dropping a node moves the existing node.
					e.Effect = DragDropEffects.Move;
				}
			}

			// イメージリストドラッグ開始
			Win32APIs.ImageList_DragEnter(Win32APIs.GetDesktopWindow(), Cursor.Position.X, Cursor.Position.Y);
		}

		/// <summary>
		/// ロジックフロー :がドラッグ&ドロップされた
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void pnLogicFlow_DragDrop(object sender, DragEventArgs e)
		{
			// イメージリストドラッグ解除
			Win32APIs.ImageList_DragLeave(Win32APIs.GetDesktopWindow());
			// 位置算出(左上を0として、自動スクロール量を吸収)
			var panel = (Panel)sender;
			// Negative when scrolled; used to convert client to canvas coordinates.
			var position = panel.AutoScrollPosition;
			// e.X and e.Y are screen coordinates.
			var mousePoint = this.pnLogicFlow.PointToClient(new Point(e.X, e.Y));
			// Example: scrolled down 200 px gives AutoScrollPosition.Y = -200, so a drop at client
			// Y 50 becomes canvas Y 250.
			mousePoint.Offset(-position.X, -position.Y);

			// A failed add or move is reported, and the flow is still rebuilt.
			try
			{
				// 機器の場合
				if (e.Data.GetDataPresent(typeof(Device)))
				{
					// The dragged data carries the model Device.
					var device = (Device)e.Data.GetData(typeof(Device));

					// ノード追加
					FlowManager.AddNode(new Node { DeviceID = device.DeviceID }, mousePoint.X, mousePoint.Y);
				}

				// 制御の場合
				else if (e.Data.GetDataPresent(typeof(Node)))
				{
					// The dragged data carries the model Node.
					Node node = (Node)e.Data.GetData(typeof(Node));

					// 登録地点を変更する
					FlowManager.MoveNode(node, mousePoint.X, mousePoint.Y);
				}
			}
			catch (Exception ex)
			{
				// Shows the message from AddNode or MoveNode.
				DialogUtil.Alert(ex.Message);
			}

			// Rebuilding repositions every node from the updated model.
			IsFlowCleanup = true;
			// フロー部分の差分を見て再描画する
			UpdateFlow();
		}

		/// <summary>
		/// メインフォーム :ファイルドラッグ開始時の判定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void MainForm_DragEnter(object sender, DragEventArgs e)
		{
			// ファイルドロップであることを判定する
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// Other data leaves the effect at None, so the form refuses the drop.
				e.Effect = DragDropEffects.Copy;
			}
		}

		/// <summary>
		/// メインフォーム :ファイルドロップ時の判定
		/// </summary>
		void MainForm_DragDrop(object sender, DragEventArgs e)
		{
			// ドロップファイルのファイル名の配列を取得
			string[] path = (string[])e.Data.GetData(DataFormats.FileDrop, false);

			// Only a single dropped file is accepted; none or several are ignored.
			if (path == null || path.Count() != 1)
			{
				// 複数ファイルの同時オープンは未許可
				return;
			}
			// Unlike the command line, no extension check is made; LoadLogic reports any load
			// error.
			LoadLogic(path[0]);
		}

		/// <summary>
		/// ダイアログの移動とか操作中にIPが抜かれたりする可能性がある
		/// </summary>
		void CheckIP()
		{
			// Remembers the current choice before the list is replaced.
			string ip = this.cbIPAddress.SelectedItem.ToString();

			// Refreshes the machine's address list.
			Program.RefreshIPList();
			this.cbIPAddress.Items.Clear();
			// Repopulating clears the selection, which is restored below.
			this.cbIPAddress.Items.AddRange(Program.IpList.ToArray());

			// The saved address is matched against the refreshed list.
			int index = this.cbIPAddress.Items.IndexOf(ip);
			if (index < 0)
			{
				// The first address is selected before throwing, so SelectedItem is not left
				// empty.
				this.cbIPAddress.SelectedIndex = 0;
				// ModeChangeEvent catches this and shows the message.
				throw new Exception($"選択中のIPアドレス[{ip}]は現在利用できません。\n利用するIPを再確認して下さい。");
			}
			// Restores the previous choice at its new position.
			this.cbIPAddress.SelectedIndex = index;
		}
		#region ショートカット

		/// <summary>
		/// ショートカットキー
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Exactly Ctrl+Enter; Shift or Alt added to the combination fails the modifier test.
			if ((keyData & Keys.KeyCode) == Keys.Enter &&
				(keyData & Keys.Modifiers) == Keys.Control)
			{
				// The argument-less toggle: Edit to Run, Run to Edit, and a receive check is
				// cancelled.
				ModeChangeEvent();
				// Returning true marks the key as handled, so it goes no further.
				return true;
			}
			// All other keys keep the default handling, including menu shortcuts.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Enterキーでカレントモード記述移動を無効化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnModeChange_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Only plain Enter is affected; Ctrl+Enter is already handled in ProcessCmdKey.
			if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None)
			{
				// Marking Enter as an input key makes the button receive it as an ordinary key
				// instead of the form processing it as a dialog key.
				e.IsInputKey = true;
			}
		}
		#endregion
	}
}
