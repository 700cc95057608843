/*
 * Lets a logged-in user pick a company and a base group, lists that group's devices in a checkbox
 * grid, and creates or prints QR images for the checked devices. setLogin must run before the form
 * loads, because FormRolls_Load builds the company list through updateMaster. Choosing a company
 * runs updateDevice, which fills the base group combo, and each group selection rebuilds the grid
 * through updateDeviceList. Several handlers keep the ALL checkbox and the grid's first column in
 * step by reading and writing Cells[0]. QR images sit under the user's QR folder, split by company
 * and group name, and printing stops unless every checked device has its PNG there.
 */
using TorneVel.Api.Core;
using TorneVel.Api.V3;
using TorneVel.QR.Common;
using TorneVel.QR.Datas;
using TorneVel.QR.QR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TorneVel.QR
{
	public partial class FormRolls : MetroFramework.Forms.MetroForm
	{
		const string IT_ROLL_URL = "https://www.iot-roll.example/iot-solution/pages/index.html";
		/// <summary>
		/// Both stay null until setLogin, and every API list object created later is built from
		/// them.
		/// </summary>
		string login_id, password;

		/// <summary>
		/// basegroups and devices are replaced on each updateDevice call, and updateDeviceList
		/// reads devices.
		/// </summary>
		list_basegroup basegroups;
		list_company companys;
		list_device devices;

		/// <summary>
		/// Null until a group is selected; getDataTableRolls returns null while it is.
		/// </summary>
		DeviceData roll_data;

		/// <summary>
		/// Bound column names in column order, here DeviceId then DeviceName; the checkbox column
		/// has none, so it has no DataTable column.
		/// </summary>
		private string[] dataPropertyNames;

		const string DIR = "QR";
		/// <summary>
		/// Sort state for SortDiv: null or false makes the next sort ascending, true makes it
		/// descending.
		/// </summary>
		bool? DivSortStatus = null;

		public FormRolls()
		{
			InitializeComponent();
			//metroGridRollのスクロールバーを消すとX軸がずれるチラツキ対策
			InitializeMetroGridRoll();

			roll_data = null;
			login_id = null;
			password = null;
			devices = null;
			// Must follow InitializeComponent, because the columns it reads are created there.
			dataPropertyNames = getMetroGridRollColumnDataPropertyNames();
		}
		/// <summary>
		/// コンストラクタ時に初期化
		///  - metroGridRollのスクロールバーのサイズを消してX軸のズレ発生を抑制 
		/// </summary>
		void InitializeMetroGridRoll()
		{
			// Any failure while adjusting the scrollbar is swallowed, so the grid keeps its
			// default scrollbar.
			try
			{
				//メトロテーマの仕様で_verticalプロパティにControlName入らない
				foreach (Control scrollbar in metroGridRoll.getControlsAll<Control>())
				{
					string name = scrollbar.Name;
					if (name == "_vertical")
					{
						(scrollbar as MetroFramework.Controls.MetroScrollBar).ScrollbarSize = 0;
					}
				}
			}
			catch
			{
				//処理なし
			}
		}
		/// <summary>
		/// DataGridViewのカラムにあるDataPropertyName配列を取得して返す
		/// </summary>
		/// <returns></returns>
		private string[] getMetroGridRollColumnDataPropertyNames()
		{
			List<string> list = new List<string>();
			foreach (DataGridViewColumn col in metroGridRoll.Columns)
			{
				if (!string.IsNullOrEmpty(col.DataPropertyName))
				{
					list.Add(col.DataPropertyName);
				}
			}
			return list.ToArray();
		}
		internal void setLogin(string login_id, string password)
		{
			this.login_id = login_id;
			this.password = password;

			// Only the company list is created here; group and device lists are built per company
			// in updateDevice.
			companys = new list_company(login_id, password);
		}
		bool updateMaster()
		{
			// A failed access or an empty company list returns false, and FormRolls_Load then
			// closes the form.
			if (!ControlUtil.access(new TorneVelApiBase[] { companys }, null)
				|| companys.list.Count == 0)
			{
				return false;
			}

			company.BeginUpdate();
			//今選んでるのを退避
			var selected = company.SelectedItem;
			company.Items.Clear();

			companys.list.ForEach(item =>
			{
				company.Items.Add(new CompanyData(item.company_id, item.company_name));
			});

			if (selected != null && company.Items.Contains(selected))
			{
				company.SelectedItem = selected;
			}
			company.EndUpdate();
			// Index 0 is valid because an empty list returned earlier; setting it raises
			// company_SelectedIndexChanged, which loads that company's groups and devices.
			company.SelectedIndex = 0;

			return true;
		}
		bool updateDevice()
		{

			// When every row was checked, unchecking ALL clears those checks before the reload
			// (see checkBox1_CheckedChanged).
			ALLbutton.Checked = false;

			basegroups = new list_basegroup(login_id, password);
			devices = new list_device(login_id, password, SelectedCompanyId);
			basegroups.setParams(SelectedCompanyId);

			// An empty group list counts as failure, so callers can rely on at least one server
			// group existing.
			if (!ControlUtil.access(new TorneVelApiBase[] { basegroups, devices }, null)
				|| basegroups.list.Count == 0)
			{
				return false;
			}

			//今選んでるのを退避
			var selected = basegroup.SelectedItem;
			basegroup.BeginUpdate();
			basegroup.Items.Clear();
			// Entry 0 is a fixed group with id 0, so server groups start at index 1.
			basegroup.Items.Add(new BaseGroupData(0, "未設定"));
			basegroups.list.ForEach(item =>
			{
				basegroup.Items.Add(new BaseGroupData(item.basegroup_id, item.basegroup_name));
			});
			// Contains matches across rebuilds because BaseGroupData compares by basegroup_id, so
			// the previous group stays selected if it still exists, and the grid is rebuilt for
			// it.
			if (selected != null && basegroup.Items.Contains(selected))
			{
				basegroup.SelectedItem = selected;
			}
			basegroup.EndUpdate();

			return true;
		}

		void updateDeviceList()
		{
			ALLbutton.Checked = false;

			var basegroup_id = SelectedBaseGroupId;
			roll_data = new DeviceData();
			// The selected group id goes to setDevices, which decides which devices roll_data
			// holds.
			roll_data.setDevices(devices, basegroup_id);
			metroGridRoll.DataSource = getDataTableRolls();
			// A freshly bound table counts as unsorted, so the next SortDiv starts ascending.
			DivSortStatus = null;
			// CurrentRow is null for an empty table; otherwise the current row's highlight is
			// removed.
			if (metroGridRoll.CurrentRow != null)
			{
				metroGridRoll.CurrentRow.Selected = false;
			}
		}

		/// <summary>
		/// 機器データをグリッドの列に合わせたDataTableに変換して返す
		/// </summary>
		/// <returns></returns>
		private DataTable getDataTableRolls()
		{
			if (roll_data == null)
			{
				return null;
			}
			// Copies the properties named in dataPropertyNames from each device into columns of
			// the same names, which the grid's bound columns then display.
			return DataTableUtil.toDataTable<DeviceData>(dataPropertyNames, roll_data.Devices);
		}

		private string SelectedCompanyId
		{
			get
			{
				// Null when no company is selected.
				return (company.SelectedItem as CompanyData)?.company_id;
			}
		}
		private string SelectedCompanyName
		{
			get
			{
				return (company.SelectedItem as CompanyData)?.company_name;
			}
		}
		private int SelectedBaseGroupId
		{
			get
			{
				return (basegroup.SelectedItem as BaseGroupData).basegroup_id;
			}
		}
		private string SelectedBaseGroupName
		{ 
			get
			{
				return (basegroup.SelectedItem as BaseGroupData)?.basegroup_name;
			}
		}

		/// <summary>
		/// 会社コンボボックスで選択
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void company_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!updateDevice())
			{
				ControlUtil.error(this, "機器データ取得に失敗しました。");

				//失敗したらリセット
				basegroup.Items.Clear();
				int rows = metroGridRoll.Rows.Count;
				for (int j = 0; j < rows; j++)
				{
					// 1番目の行を削除（行が削除される度に、下の行が1番目に上ってくるため、結果的に全行削除）
					metroGridRoll.Rows.Remove(metroGridRoll.Rows[0]);
				}
				return;
			}

			// Index 1 is the first server group, which updateDevice guarantees; selecting it fills
			// the grid.
			basegroup.SelectedIndex = 1;
		}
		/// <summary>
		/// 起動イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormRolls_Load(object sender, EventArgs e)
		{
			if (!updateMaster())
			{
				ControlUtil.exclamation(this, "設定取得に失敗しました");
				Close();
				return;
			}
		}
		/// <summary>
		/// 事業所グループコンボボックスで選択
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void basegroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			updateDeviceList();
		}
		/// <summary>
		/// 更新ボタン押下処理
		///  - 機器データを再取得する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void metroButtonUpdate_Click(object sender, EventArgs e)
		{
			// Reloads groups and devices for the current company; the group combo keeps its
			// selection by id.
			if (!updateDevice())
			{
				ControlUtil.error(this, "機器データ取得に失敗しました。");
				return;
			}
		}
		private void metroButtonCreate_Click(object sender, EventArgs e)
		{


			// A null checkbox cell counts as unchecked; both queries walk the rows in the same
			// order with the same filter, so device_ids[i] and device_names[i] come from the same
			// row.
			List<string> device_ids = metroGridRoll.Rows
			.Cast<DataGridViewRow>()
			.Where(v => (bool)(v.Cells[0].Value ?? false))
			.Select(x => (string)x.Cells[1].Value)
			.ToList();
			List<string> device_names = metroGridRoll.Rows
			.Cast<DataGridViewRow>()
			.Where(v => (bool)(v.Cells[0].Value ?? false))
			.Select(x => (string)x.Cells[2].Value)
			.ToList();
			if (device_ids.Count == 0)
			{
				ControlUtil.error(this, "作成する機器を選択してください");
				return;
			}

			QRCreater maker = new QRCreater();

			// Read on the UI thread before the task starts, so the background work uses only
			// captured strings.
			string company_name = this.SelectedCompanyName;
			string basegroup_name = this.SelectedBaseGroupName;
			string error_message = null;

			//ファイル作成中に、他の操作ができないように小さいフォームを表示し、非同期スレッドで動作する。
			//処理中表示用のフォームを表示
			using (var mb = new MessageBoxLoading(MessageBoxLoading.LoadingType.CreateQR))
			{
				// ShowDialog blocks the form while the task runs; CloseDialog in finally ends the
				// dialog on success or failure, and error_message is read only after ShowDialog
				// returns.
				Task.Run(() =>
				{
					try
					{
						maker.CreateQR(login_id, company_name, basegroup_name, device_ids, device_names);
					}
					catch (Exception ex)
					{
						error_message = ExceptionUtil.getMessage("QR作成に失敗しました。", ex);
					}
					finally
					{
						mb.CloseDialog();
					}
				});
				//モーダルで表示
				mb.ShowDialog();
			}

			if (error_message != null)
			{
				ControlUtil.error(this, error_message);
				return;
			}

			ControlUtil.infomation(this, "QRを作成しました。");
		}

		private void metroButtonPrint_Click(object sender, EventArgs e)
		{
			List<string> selected_device_ids = metroGridRoll.Rows
				.Cast<DataGridViewRow>()
				.Where(v => (bool)(v.Cells[0].Value ?? false))
				.Select(x => (string)x.Cells[1].Value)
				.ToList();

			List<string> device_names = metroGridRoll.Rows
				.Cast<DataGridViewRow>()
				.Where(v => (bool)(v.Cells[0].Value ?? false))
				.Select(x => (string)x.Cells[2].Value)
				.ToList();
			if (selected_device_ids.Count == 0)
			{
				ControlUtil.error(this, "印刷する機器を選択してください");
				return;
			}
			//QR画像がない場合は、エラー
			for (int i = 0; i < device_names.Count; i++)
			{
				// Each image is expected at the user's QR folder, then company, then group, then
				// the device name plus .png; one missing image stops the whole print.
				string qr_dir = FileUtil.combinePathUser(login_id, DIR, SelectedCompanyName, SelectedBaseGroupName, "");
				FileUtil.createFileDirs(qr_dir);
				if (!System.IO.File.Exists(System.IO.Path.Combine(qr_dir, device_names[i] +".png")))
				{
					ControlUtil.error(this, "先にQRコードを作成してください");
					return;
				}
			}

			QRPrinter printer = new QRPrinter();

			printer.PrintQR(login_id, SelectedCompanyName, SelectedBaseGroupName, device_names);
		}

		/// <summary>
		/// QRフォルダボタン押下処理
		/// 	エクスプローラーでQRフォルダを開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void metroButtonDir_Click(object sender, EventArgs e)
		{
			// Opens the user's QR root, not a company or group subfolder.
			string path = FileUtil.combinePathUser(login_id, DIR, "");
			FileUtil.createDirs(path);	//作ってないので作成
			FileUtil.openDir(path);
		}

		/// <summary>
		/// IoT機器点呼ウェブページボタン押下処理
		///  - ブラウザでIoT機器点呼ウェブページを開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void metroButtonITRoll_Click(object sender, EventArgs e)
		{
			FileUtil.openUrl(IT_ROLL_URL);
		}

		/// <summary>
		/// 列ヘッダーをクリックした時にイベント発火
		/// 
		/// 行が一つでも未チェックだったら
		/// ALLボタンをfalseにする
		/// 
		/// 行が全てチェックされていたら
		///  ALLボタンをtrueにする
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void metroGridRoll_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			//行が一つでもチェックボックスが入っていなかったら
			if (metroGridRoll.Rows.Cast<DataGridViewRow>().Any(i => (bool)(i.Cells[0].Value ?? false) == false))
			{
				// With zero rows Any is false and All is true, so an empty grid ends up with ALL
				// checked.
				ALLbutton.Checked = false;
				return;
			}
			//行の全てにチェックボックスが入っているならば
			if (metroGridRoll.Rows.Cast<DataGridViewRow>().All(v => (bool)(v.Cells[0].Value ?? false)))
			{
				ALLbutton.Checked = true;
			}
		}

		/// <summary>
		/// SortDiv メソッドは、
		///  Div プロパティ（DivInt）に基づいて機器のリストをソートし、
		///  ソートされたデータを再度適用する
		/// </summary>
		/// <param name="column_index">ソートを実行する対象の列インデックス</param>
		private void SortDiv(int column_index)
		{
			//MetroGridをDataTableに変換
			DataView dataView = new DataView(getDataTableRolls());

			//Divプロパティを基にソート
			if (DivSortStatus == true)
			{
				// True means the last sort was ascending, so this call descends; from null the
				// calls go ascending, descending, ascending.
				dataView.Sort = "DivInt DESC";
				DivSortStatus = false;
			}
			else
			{
				dataView.Sort = "DivInt ASC";
				DivSortStatus = true;
			}

			//ソートされた結果をMetroGridに戻す
			metroGridRoll.DataSource = dataView.ToTable();

			DataGridViewColumn col = metroGridRoll.Columns[column_index];
			//ソート順に応じたグリフを表示
			if (DivSortStatus == true)
			{
				col.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
			}
			else
			{
				col.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
			}
		}

		/// <summary>
		/// ALLボタンのON・OFFに合わせて
		/// 全行のチェックボックスを切り替える処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			System.Console.WriteLine("checkBox1_CheckedChanged" + ALLbutton.Checked.ToString());
			//ALLボタンがOFFになったら
			if (!ALLbutton.Checked)
			{
				// Clears rows only when every row is checked, so unchecking one row leaves the
				// others: with 3 checked rows, unchecking row 2 turns ALL off, and rows 1 and 3
				// stay checked.
				if (metroGridRoll.Rows.Cast<DataGridViewRow>().All(v => (bool)(v.Cells[0].Value ?? false)))
				{
					changeMetroGridCheckBox(false);
				}
				return;
			}
			changeMetroGridCheckBox(true);
		}

		/// <summary>
		/// チェックボックスの値を変更する
		/// </summary>
		/// <param name="check">ON or OFF</param>
		private void changeMetroGridCheckBox(bool check)
		{
			System.Console.WriteLine("allButtonCheck");
			for (int i = 0; i < metroGridRoll.Rows.Count; i++)
			{
				// The checkbox column is unbound, so its values live only in the grid rows and a
				// new DataSource starts every row unchecked.
				metroGridRoll.Rows[i].Cells[0].Value = check;
			}
		}

		/// <summary>
		/// metoroグリッドでチェックボックスの列をクリックした時にイベント発火
		/// 
		/// 行が一つでも未チェックだったら
		/// ALLボタンをfalseにする
		/// 
		/// 行が全てチェックされていたら
		///  ALLボタンをtrueにする
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void metroGridRoll_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			System.Console.WriteLine("metroGridRoll_CellContentClick");
			if (e.ColumnIndex == 0)
			{
				// MonoはチェックボックスでCurrentCellDirtyStateChangedを発火しないため、ここでもコミット
				metroGridRoll.CommitEdit(DataGridViewDataErrorContexts.Commit);
				//行が一つでもチェックボックスが入っていなかったら
				if (metroGridRoll.Rows.Cast<DataGridViewRow>().Any(i => (bool)(i.Cells[e.ColumnIndex].Value ?? false) == false))
				{
					// Rows are scanned after the commit, so the clicked cell already holds its new
					// value.
					ALLbutton.Checked = false;
					return;
				}
				//行の全てにチェックボックスが入っているならば
				if (metroGridRoll.Rows.Cast<DataGridViewRow>().All(i => (bool)(i.Cells[e.ColumnIndex].Value ?? false) == true))
				{
					ALLbutton.Checked = true;
				}
			}
		}
		/// <summary>
		/// metoroグリッドでチェックボックスの列をダブルクリックした時にイベント発火
		/// 
		/// 行が一つでも未チェックだったら
		/// ALLボタンをfalseにする
		/// 
		/// 行が全てチェックされていたら
		///  ALLボタンをtrueにする
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void metroGridRoll_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Same sync as a single click, but with no commit first.
			if (e.ColumnIndex == 0)
			{
				//行が一つでもチェックボックスが入っていなかったら
				if (metroGridRoll.Rows.Cast<DataGridViewRow>().Any(i => (bool)(i.Cells[e.ColumnIndex].Value ?? false) == false))
				{
					ALLbutton.Checked = false;
					return;
				}
				//行の全てにチェックボックスが入っているならば
				if (metroGridRoll.Rows.Cast<DataGridViewRow>().All(i => (bool)(i.Cells[e.ColumnIndex].Value ?? false) == true))
				{
					ALLbutton.Checked = true;
				}
			}
		}
		private void metroGridRoll_CurrentCellDirtyStateChanged_1(object sender, EventArgs e)
		{
			// Commits as soon as a column 0 cell turns dirty, so a toggled checkbox's Value
			// changes at once and not when the cell loses focus.
			if (metroGridRoll.CurrentCellAddress.X == 0 && metroGridRoll.IsCurrentCellDirty)
			{
				// DataGridViewのコミットを確定
				metroGridRoll.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}
	}
}
