using System.Windows.Forms;
namespace TorneVel.QR
{
	partial class FormRolls
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRolls));
            this.metroButtonDir = new MetroFramework.Controls.MetroButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.metroButtonITRoll = new MetroFramework.Controls.MetroButton();
            this.metroGridRoll = new MetroFramework.Controls.MetroGrid();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.metroButtonPrint = new MetroFramework.Controls.MetroButton();
            this.metroButtonCreate = new MetroFramework.Controls.MetroButton();
            this.basegroup = new System.Windows.Forms.ComboBox();
            this.company = new System.Windows.Forms.ComboBox();
            this.metroButtonUpdate = new MetroFramework.Controls.MetroButton();
            this.ALLbutton = new System.Windows.Forms.CheckBox();
            this.companytitle = new System.Windows.Forms.Label();
            this.basegrouptitle = new System.Windows.Forms.Label();
            this.ColumnCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnDeviceId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroGridRoll)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroButtonDir
            // 
            this.metroButtonDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroButtonDir.AutoSize = true;
            this.metroButtonDir.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButtonDir.Location = new System.Drawing.Point(983, 106);
            this.metroButtonDir.Margin = new System.Windows.Forms.Padding(5);
            this.metroButtonDir.MinimumSize = new System.Drawing.Size(0, 60);
            this.metroButtonDir.Name = "metroButtonDir";
            this.metroButtonDir.Size = new System.Drawing.Size(122, 60);
            this.metroButtonDir.TabIndex = 1;
            this.metroButtonDir.Text = "QRフォルダ";
            this.metroButtonDir.UseSelectable = true;
            this.metroButtonDir.Click += new System.EventHandler(this.metroButtonDir_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // metroButtonITRoll
            // 
            this.metroButtonITRoll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroButtonITRoll.AutoSize = true;
            this.metroButtonITRoll.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButtonITRoll.Location = new System.Drawing.Point(1119, 106);
            this.metroButtonITRoll.Margin = new System.Windows.Forms.Padding(5);
            this.metroButtonITRoll.MinimumSize = new System.Drawing.Size(0, 60);
            this.metroButtonITRoll.Name = "metroButtonITRoll";
            this.metroButtonITRoll.Size = new System.Drawing.Size(131, 61);
            this.metroButtonITRoll.TabIndex = 2;
            this.metroButtonITRoll.Text = "IT点呼";
            this.metroButtonITRoll.UseSelectable = true;
            this.metroButtonITRoll.Click += new System.EventHandler(this.metroButtonITRoll_Click);
            // 
            // metroGridRoll
            // 
            this.metroGridRoll.AllowUserToAddRows = false;
            this.metroGridRoll.AllowUserToDeleteRows = false;
            this.metroGridRoll.AllowUserToResizeColumns = false;
            this.metroGridRoll.AllowUserToResizeRows = false;
            this.metroGridRoll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metroGridRoll.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroGridRoll.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.metroGridRoll.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.metroGridRoll.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridRoll.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.metroGridRoll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.metroGridRoll.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCheckBox,
            this.ColumnDeviceId,
            this.ColumnDeviceName});
            this.tableLayoutPanel1.SetColumnSpan(this.metroGridRoll, 5);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.metroGridRoll.DefaultCellStyle = dataGridViewCellStyle2;
            this.metroGridRoll.EnableHeadersVisualStyles = false;
            this.metroGridRoll.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.metroGridRoll.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.metroGridRoll.Location = new System.Drawing.Point(4, 84);
            this.metroGridRoll.Margin = new System.Windows.Forms.Padding(4);
            this.metroGridRoll.Name = "metroGridRoll";
            this.metroGridRoll.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.metroGridRoll.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.metroGridRoll.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.metroGridRoll.RowTemplate.Height = 21;
            this.metroGridRoll.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.metroGridRoll.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGridRoll.ShowCellToolTips = false;
            this.metroGridRoll.Size = new System.Drawing.Size(1237, 488);
            this.metroGridRoll.TabIndex = 3;
            this.metroGridRoll.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.metroGridRoll_CellContentClick);
            this.metroGridRoll.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.metroGridRoll_CellContentDoubleClick);
            this.metroGridRoll.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.metroGridRoll_ColumnHeaderMouseClick);
            this.metroGridRoll.CurrentCellDirtyStateChanged += new System.EventHandler(this.metroGridRoll_CurrentCellDirtyStateChanged_1);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.52086F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.28944F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.58995F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.59975F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tableLayoutPanel1.Controls.Add(this.metroGridRoll, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.metroButtonPrint, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButtonCreate, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.basegroup, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.company, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButtonUpdate, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 177);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1245, 572);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // metroButtonPrint
            // 
            this.metroButtonPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButtonPrint.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButtonPrint.Location = new System.Drawing.Point(1107, 5);
            this.metroButtonPrint.Margin = new System.Windows.Forms.Padding(5);
            this.metroButtonPrint.MinimumSize = new System.Drawing.Size(0, 60);
            this.metroButtonPrint.Name = "metroButtonPrint";
            this.metroButtonPrint.Size = new System.Drawing.Size(133, 70);
            this.metroButtonPrint.TabIndex = 3;
            this.metroButtonPrint.Text = "印刷";
            this.metroButtonPrint.UseSelectable = true;
            this.metroButtonPrint.Click += new System.EventHandler(this.metroButtonPrint_Click);
            // 
            // metroButtonCreate
            // 
            this.metroButtonCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButtonCreate.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButtonCreate.Location = new System.Drawing.Point(968, 5);
            this.metroButtonCreate.Margin = new System.Windows.Forms.Padding(5);
            this.metroButtonCreate.MinimumSize = new System.Drawing.Size(0, 60);
            this.metroButtonCreate.Name = "metroButtonCreate";
            this.metroButtonCreate.Size = new System.Drawing.Size(129, 70);
            this.metroButtonCreate.TabIndex = 1;
            this.metroButtonCreate.Text = "作成";
            this.metroButtonCreate.UseSelectable = true;
            this.metroButtonCreate.Click += new System.EventHandler(this.metroButtonCreate_Click);
            // 
            // basegroup
            // 
            this.basegroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.basegroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.basegroup.FormattingEnabled = true;
            this.basegroup.Location = new System.Drawing.Point(406, 45);
            this.basegroup.Name = "basegroup";
            this.basegroup.Size = new System.Drawing.Size(416, 32);
            this.basegroup.TabIndex = 6;
            this.basegroup.SelectedIndexChanged += new System.EventHandler(this.basegroup_SelectedIndexChanged);
            // 
            // company
            // 
            this.company.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.company.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.company.FormattingEnabled = true;
            this.company.Location = new System.Drawing.Point(3, 45);
            this.company.Name = "company";
            this.company.Size = new System.Drawing.Size(397, 32);
            this.company.TabIndex = 7;
            this.company.SelectedIndexChanged += new System.EventHandler(this.company_SelectedIndexChanged);
            // 
            // metroButtonUpdate
            // 
            this.metroButtonUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButtonUpdate.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButtonUpdate.Location = new System.Drawing.Point(830, 5);
            this.metroButtonUpdate.Margin = new System.Windows.Forms.Padding(5);
            this.metroButtonUpdate.MinimumSize = new System.Drawing.Size(0, 60);
            this.metroButtonUpdate.Name = "metroButtonUpdate";
            this.metroButtonUpdate.Size = new System.Drawing.Size(128, 70);
            this.metroButtonUpdate.TabIndex = 4;
            this.metroButtonUpdate.Text = "更新";
            this.metroButtonUpdate.UseSelectable = true;
            this.metroButtonUpdate.Click += new System.EventHandler(this.metroButtonUpdate_Click);
            // 
            // ALLbutton
            // 
            this.ALLbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ALLbutton.AutoSize = true;
            this.ALLbutton.Location = new System.Drawing.Point(86, 259);
            this.ALLbutton.Name = "ALLbutton";
            this.ALLbutton.Size = new System.Drawing.Size(83, 28);
            this.ALLbutton.TabIndex = 5;
            this.ALLbutton.Text = "ALL";
            this.ALLbutton.UseVisualStyleBackColor = true;
            this.ALLbutton.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // companytitle
            // 
            this.companytitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.companytitle.AutoSize = true;
            this.companytitle.Location = new System.Drawing.Point(14, 185);
            this.companytitle.Name = "companytitle";
            this.companytitle.Size = new System.Drawing.Size(58, 24);
            this.companytitle.TabIndex = 7;
            this.companytitle.Text = "企業";
            // 
            // basegrouptitle
            // 
            this.basegrouptitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.basegrouptitle.AutoSize = true;
            this.basegrouptitle.Location = new System.Drawing.Point(417, 184);
            this.basegrouptitle.Name = "basegrouptitle";
            this.basegrouptitle.Size = new System.Drawing.Size(158, 24);
            this.basegrouptitle.TabIndex = 7;
            this.basegrouptitle.Text = "事業所グループ";
            // 
            // ColumnCheckBox
            // 
            this.ColumnCheckBox.HeaderText = "";
            this.ColumnCheckBox.MinimumWidth = 10;
            this.ColumnCheckBox.Name = "ColumnCheckBox";
            this.ColumnCheckBox.Width = 70;
            // 
            // ColumnDeviceId
            // 
            this.ColumnDeviceId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDeviceId.DataPropertyName = "DeviceId";
            this.ColumnDeviceId.HeaderText = "デバイスＩＤ";
            this.ColumnDeviceId.MinimumWidth = 8;
            this.ColumnDeviceId.Name = "ColumnDeviceId";
            this.ColumnDeviceId.ReadOnly = true;
            // 
            // ColumnDeviceName
            // 
            this.ColumnDeviceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDeviceName.DataPropertyName = "DeviceName";
            this.ColumnDeviceName.HeaderText = "デバイス名";
            this.ColumnDeviceName.MinimumWidth = 8;
            this.ColumnDeviceName.Name = "ColumnDeviceName";
            this.ColumnDeviceName.ReadOnly = true;
            // 
            // FormRolls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1264, 763);
            this.Controls.Add(this.basegrouptitle);
            this.Controls.Add(this.ALLbutton);
            this.Controls.Add(this.companytitle);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.metroButtonITRoll);
            this.Controls.Add(this.metroButtonDir);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormRolls";
            this.Padding = new System.Windows.Forms.Padding(29, 120, 29, 35);
            this.Text = "QR作成";
            this.Load += new System.EventHandler(this.FormRolls_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroGridRoll)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private MetroFramework.Controls.MetroButton metroButtonDir;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private MetroFramework.Controls.MetroButton metroButtonITRoll;
		private MetroFramework.Controls.MetroGrid metroGridRoll;

		private TableLayoutPanel tableLayoutPanel1;
		private MetroFramework.Controls.MetroButton metroButtonUpdate;
		private MetroFramework.Controls.MetroButton metroButtonPrint;
		private MetroFramework.Controls.MetroButton metroButtonCreate;
		private ComboBox basegroup;
		private ComboBox company;
		private DataGridViewCheckBoxColumn ColumnCheckBox;
		private DataGridViewTextBoxColumn ColumnDeviceId;
		private DataGridViewTextBoxColumn ColumnDeviceName;
		private CheckBox ALLbutton;
		private Label companytitle;
		private Label basegrouptitle;



		class CompanyData
		{
			public CompanyData(string company_id, string company_name)
			{
				this.company_id = company_id;
				this.company_name = company_name;
			}
			public string company_id { get; private set; }
			public string company_name { get; private set; }

			public override string ToString()
			{
				return company_name;
			}
		}

		class BaseGroupData
		{
			public BaseGroupData(int basegroup_id, string basegroup_name)
			{
				this.basegroup_id = basegroup_id;
				this.basegroup_name = basegroup_name;
			}
			public int basegroup_id { get; private set; }
			public string basegroup_name { get; private set; }

			public override string ToString()
			{
				return basegroup_name;
			}

			public override bool Equals(object obj)
			{
				if (base.Equals(obj)) return true;
				if (obj == null) return false;
				if (!(obj is BaseGroupData)) return false;
				return ((obj as BaseGroupData).basegroup_id == this.basegroup_id);
			}
			public override int GetHashCode()
			{
				return basegroup_id;
			}
		}
	}
}
