/*
 * Serial-port settings page for the driver editor, built on the shared base page. It reuses the
 * base page's speed, data length, parity, stop bit and flow controls by name, and hides the base's
 * station, retry, timeout and transmit-wait fields. In their place it adds its own transmit-wait
 * box with a default checkbox, plus a slave address box. DoDataExchange moves every setting
 * between the controls and the property store in both directions. The transmit wait is 3500 times
 * the bits per character divided by the baud rate, rounded up, and it is rewritten when a frame
 * setting changes while the default checkbox is on. decTxWaitValue holds the last accepted wait,
 * and bchTxWaitDef_ctl tells a program write from a manual edit, which turns the default checkbox
 * off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BradeVel.Drivers.MOD_SLAV
{
	public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
	{
		private System.Windows.Forms.CheckBox chTxWaitDef;
		private System.Windows.Forms.GroupBox grTxWait;
		private System.Windows.Forms.Label lbTxWait_L;
		private System.Windows.Forms.NumericUpDown udTxWait_L;
		private System.Windows.Forms.Label lbTxWait1_L;
		/// <summary>
		/// Frame settings read back from the base controls by the Get_ methods just before each
		/// wait calculation; nothing else keeps them in step with the controls.
		/// </summary>
		private ulong ulBaudrate;
		private ulong ulDataLen;
		private ulong ulParity;
		private ulong ulStopBit;
		/// <summary>
		/// False means the next ValueChanged on udTxWait_L comes from the program, so the handler
		/// only sets this back to true and leaves chTxWaitDef alone. While true, any value change
		/// counts as a manual edit.
		/// </summary>
		private bool bchTxWaitDef_ctl;
		private System.Windows.Forms.GroupBox grAddress;
		private System.Windows.Forms.NumericUpDown udSlaveAddr;
		private System.Windows.Forms.Label lbSlaveAddr;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set only while udTxWait_L_Leave runs, so udTxWait_L_ValueChanged ignores the writes that
		/// handler makes to the box.
		/// </summary>
		private bool budTxWait_L_Leave;
		/// <summary>
		/// Last accepted transmit wait. SetTxWait replaces a value of 0 with the computed one, and
		/// AccountingTxWait rewrites the box only when the computed value differs from this.
		/// </summary>
		private decimal decTxWaitValue = 3;
		
		/// <summary>
		/// Registers the labels for this page's two added properties, hooks every frame-setting
		/// control to AccountingTxWait, fills the speed list and moves the added group boxes into
		/// the space left by the hidden base fields.
		/// </summary>
		public PortSIOControl()
		{
			// コンポーネント初期化をサポートするために、この呼び出しが必要です。
			InitializeComponent();

			// 表示文字列登録
			m_TitleTbl["[sio],DefTxVal"] = chTxWaitDef.Text;
			m_TitleTbl["[sio],SlvAddr"] = lbSlaveAddr.Text;
			

			// コントロール取得
			ComboBox cbSpeed     = (ComboBox)   ControlGet("cbSpeed");
			RadioButton rdLength7= (RadioButton)ControlGet("rdLength7");
			RadioButton rdLength8= (RadioButton)ControlGet("rdLength8");
			RadioButton rdParityNone= (RadioButton)ControlGet("rdParityNone");
			RadioButton rdParityEven= (RadioButton)ControlGet("rdParityEven");
			RadioButton rdParityOdd = (RadioButton)ControlGet("rdParityOdd");
			RadioButton rdStop1     = (RadioButton)ControlGet("rdStop1");
			RadioButton rdStop2     = (RadioButton)ControlGet("rdStop2");
			Label lbTxWait          = (Label)ControlGet("lbTxWait");
			Label lbTxWait1         = (Label)ControlGet("lbTxWait1");
			NumericUpDown udTxWait  = (NumericUpDown)ControlGet("udTxWait");
			Button bnDefault        = (Button)ControlGet("bnDefault");

			// コントロールイベントに関数をセットする
			cbSpeed.SelectedIndexChanged += new EventHandler(cbSpeed_SelectedIndexChanged);
			// By the time Click fires, WinForms has already checked the clicked radio button, so
			// the Get_ methods read the new setting.
			rdLength7.Click += new EventHandler(rdLength7_Click);
			rdLength8.Click += new EventHandler(rdLength8_Click);
			rdParityNone.Click +=new EventHandler(rdParityNone_Click);
			rdParityEven.Click +=new EventHandler(rdParityEven_Click);
			rdParityOdd.Click  +=new EventHandler(rdParityOdd_Click);
			rdStop1.Click += new EventHandler(rdStop1_Click);
			rdStop2.Click += new EventHandler(rdStop2_Click);

			// The fastest case the formula allows, 7 data bits, no parity, 1 stop bit at 115200,
			// gives 31500/115200 rounded up to 1, so computed waits stay within this 1 to 255
			// range.
			udTxWait_L.Maximum = 255;
			udTxWait_L.Minimum = 1;

			// 速度一覧設定
			cbSpeed.Items.Clear();
			// The order matters: Get_cbSpeed_SelectedIndex maps each index to a baud rate, and
			// DoDataExchange maps the same index to a stored code.
			cbSpeed.Items.AddRange(new object[] {
				"2400",
				"4800",
				"9600",
				"19200",
				"38400",
				"57600",
				"115200"});

			// Flow制御ソフト用非表示
			ControlEnable("rdFlowXONXOFF", false);
			ControlShow("lbStation", false);
			ControlShow("udStation", false);

			// The base page's own transmit-wait, retry and timeout fields are hidden; this page's
			// grTxWait takes their place.
			ControlShow("lbTxWait", false);
			ControlShow("udTxWait", false);
			ControlShow("lbTxWait1", false);
			ControlShow("lbRetry", false);
			ControlShow("udRetry", false);
			ControlShow("lbTimeout", false);
			ControlShow("udTimeout", false);
			ControlShow("lbTimeout1", false);

			Label lbTimeout      = (Label)ControlGet("lbTimeout");
			// grTxWait takes the vertical position of the hidden timeout label, and grAddress is
			// stacked directly below it.
			grTxWait.Location    = new System.Drawing.Point(grTxWait.Location.X, lbTimeout.Location.Y);
			lbTxWait_L.Text      = lbTxWait.Text;
			grAddress.Location   = new System.Drawing.Point(grTxWait.Location.X, grTxWait.Location.Y + grTxWait.Height);
			// The page height ends at the bottom of grAddress, and the default button is then
			// pinned to the bottom-right corner of that size.
			Size                 = new System.Drawing.Size(Size.Width, grAddress.Location.Y + grAddress.Size.Height);
			System.Drawing.Point pos = new System.Drawing.Point(this.Size.Width - bnDefault.Size.Width, this.Size.Height - bnDefault.Size.Height);
			bnDefault.Location = pos;

			InitializeVccSetting();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
			this.chTxWaitDef = new System.Windows.Forms.CheckBox();
			this.grTxWait = new System.Windows.Forms.GroupBox();
			this.lbTxWait_L = new System.Windows.Forms.Label();
			this.udTxWait_L = new System.Windows.Forms.NumericUpDown();
			this.lbTxWait1_L = new System.Windows.Forms.Label();
			this.grAddress = new System.Windows.Forms.GroupBox();
			this.udSlaveAddr = new System.Windows.Forms.NumericUpDown();
			this.lbSlaveAddr = new System.Windows.Forms.Label();
			this.grTxWait.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udTxWait_L)).BeginInit();
			this.grAddress.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udSlaveAddr)).BeginInit();
			this.SuspendLayout();
			// 
			// chTxWaitDef
			// 
			this.chTxWaitDef.AccessibleDescription = resources.GetString("chTxWaitDef.AccessibleDescription");
			this.chTxWaitDef.AccessibleName = resources.GetString("chTxWaitDef.AccessibleName");
			this.chTxWaitDef.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chTxWaitDef.Anchor")));
			this.chTxWaitDef.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chTxWaitDef.Appearance")));
			this.chTxWaitDef.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chTxWaitDef.BackgroundImage")));
			this.chTxWaitDef.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chTxWaitDef.CheckAlign")));
			this.chTxWaitDef.Checked = true;
			this.chTxWaitDef.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chTxWaitDef.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chTxWaitDef.Dock")));
			this.chTxWaitDef.Enabled = ((bool)(resources.GetObject("chTxWaitDef.Enabled")));
			this.chTxWaitDef.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chTxWaitDef.FlatStyle")));
			this.chTxWaitDef.Font = ((System.Drawing.Font)(resources.GetObject("chTxWaitDef.Font")));
			this.chTxWaitDef.Image = ((System.Drawing.Image)(resources.GetObject("chTxWaitDef.Image")));
			this.chTxWaitDef.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chTxWaitDef.ImageAlign")));
			this.chTxWaitDef.ImageIndex = ((int)(resources.GetObject("chTxWaitDef.ImageIndex")));
			this.chTxWaitDef.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chTxWaitDef.ImeMode")));
			this.chTxWaitDef.Location = ((System.Drawing.Point)(resources.GetObject("chTxWaitDef.Location")));
			this.chTxWaitDef.Name = "chTxWaitDef";
			this.chTxWaitDef.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chTxWaitDef.RightToLeft")));
			this.chTxWaitDef.Size = ((System.Drawing.Size)(resources.GetObject("chTxWaitDef.Size")));
			this.chTxWaitDef.TabIndex = ((int)(resources.GetObject("chTxWaitDef.TabIndex")));
			this.chTxWaitDef.Text = resources.GetString("chTxWaitDef.Text");
			this.chTxWaitDef.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chTxWaitDef.TextAlign")));
			this.chTxWaitDef.Visible = ((bool)(resources.GetObject("chTxWaitDef.Visible")));
			this.chTxWaitDef.CheckedChanged += new System.EventHandler(this.chTxWaitDef_CheckedChanged);
			// 
			// grTxWait
			// 
			this.grTxWait.AccessibleDescription = resources.GetString("grTxWait.AccessibleDescription");
			this.grTxWait.AccessibleName = resources.GetString("grTxWait.AccessibleName");
			this.grTxWait.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grTxWait.Anchor")));
			this.grTxWait.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grTxWait.BackgroundImage")));
			this.grTxWait.Controls.Add(this.lbTxWait_L);
			this.grTxWait.Controls.Add(this.udTxWait_L);
			this.grTxWait.Controls.Add(this.lbTxWait1_L);
			this.grTxWait.Controls.Add(this.chTxWaitDef);
			this.grTxWait.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grTxWait.Dock")));
			this.grTxWait.Enabled = ((bool)(resources.GetObject("grTxWait.Enabled")));
			this.grTxWait.Font = ((System.Drawing.Font)(resources.GetObject("grTxWait.Font")));
			this.grTxWait.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grTxWait.ImeMode")));
			this.grTxWait.Location = ((System.Drawing.Point)(resources.GetObject("grTxWait.Location")));
			this.grTxWait.Name = "grTxWait";
			this.grTxWait.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grTxWait.RightToLeft")));
			this.grTxWait.Size = ((System.Drawing.Size)(resources.GetObject("grTxWait.Size")));
			this.grTxWait.TabIndex = ((int)(resources.GetObject("grTxWait.TabIndex")));
			this.grTxWait.TabStop = false;
			this.grTxWait.Text = resources.GetString("grTxWait.Text");
			this.grTxWait.Visible = ((bool)(resources.GetObject("grTxWait.Visible")));
			// 
			// lbTxWait_L
			// 
			this.lbTxWait_L.AccessibleDescription = resources.GetString("lbTxWait_L.AccessibleDescription");
			this.lbTxWait_L.AccessibleName = resources.GetString("lbTxWait_L.AccessibleName");
			this.lbTxWait_L.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTxWait_L.Anchor")));
			this.lbTxWait_L.AutoSize = ((bool)(resources.GetObject("lbTxWait_L.AutoSize")));
			this.lbTxWait_L.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTxWait_L.Dock")));
			this.lbTxWait_L.Enabled = ((bool)(resources.GetObject("lbTxWait_L.Enabled")));
			this.lbTxWait_L.Font = ((System.Drawing.Font)(resources.GetObject("lbTxWait_L.Font")));
			this.lbTxWait_L.Image = ((System.Drawing.Image)(resources.GetObject("lbTxWait_L.Image")));
			this.lbTxWait_L.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxWait_L.ImageAlign")));
			this.lbTxWait_L.ImageIndex = ((int)(resources.GetObject("lbTxWait_L.ImageIndex")));
			this.lbTxWait_L.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTxWait_L.ImeMode")));
			this.lbTxWait_L.Location = ((System.Drawing.Point)(resources.GetObject("lbTxWait_L.Location")));
			this.lbTxWait_L.Name = "lbTxWait_L";
			this.lbTxWait_L.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTxWait_L.RightToLeft")));
			this.lbTxWait_L.Size = ((System.Drawing.Size)(resources.GetObject("lbTxWait_L.Size")));
			this.lbTxWait_L.TabIndex = ((int)(resources.GetObject("lbTxWait_L.TabIndex")));
			this.lbTxWait_L.Text = resources.GetString("lbTxWait_L.Text");
			this.lbTxWait_L.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxWait_L.TextAlign")));
			this.lbTxWait_L.Visible = ((bool)(resources.GetObject("lbTxWait_L.Visible")));
			// 
			// udTxWait_L
			// 
			this.udTxWait_L.AccessibleDescription = resources.GetString("udTxWait_L.AccessibleDescription");
			this.udTxWait_L.AccessibleName = resources.GetString("udTxWait_L.AccessibleName");
			this.udTxWait_L.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udTxWait_L.Anchor")));
			this.udTxWait_L.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udTxWait_L.Dock")));
			this.udTxWait_L.Enabled = ((bool)(resources.GetObject("udTxWait_L.Enabled")));
			this.udTxWait_L.Font = ((System.Drawing.Font)(resources.GetObject("udTxWait_L.Font")));
			this.udTxWait_L.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udTxWait_L.ImeMode")));
			this.udTxWait_L.Location = ((System.Drawing.Point)(resources.GetObject("udTxWait_L.Location")));
			this.udTxWait_L.Maximum = new System.Decimal(new int[] {
																	   255,
																	   0,
																	   0,
																	   0});
			this.udTxWait_L.Name = "udTxWait_L";
			this.udTxWait_L.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udTxWait_L.RightToLeft")));
			this.udTxWait_L.Size = ((System.Drawing.Size)(resources.GetObject("udTxWait_L.Size")));
			this.udTxWait_L.TabIndex = ((int)(resources.GetObject("udTxWait_L.TabIndex")));
			this.udTxWait_L.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udTxWait_L.TextAlign")));
			this.udTxWait_L.ThousandsSeparator = ((bool)(resources.GetObject("udTxWait_L.ThousandsSeparator")));
			this.udTxWait_L.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udTxWait_L.UpDownAlign")));
			this.udTxWait_L.Visible = ((bool)(resources.GetObject("udTxWait_L.Visible")));
			this.udTxWait_L.ValueChanged += new System.EventHandler(this.udTxWait_L_ValueChanged);
			this.udTxWait_L.Leave += new System.EventHandler(this.udTxWait_L_Leave);
			// 
			// lbTxWait1_L
			// 
			this.lbTxWait1_L.AccessibleDescription = resources.GetString("lbTxWait1_L.AccessibleDescription");
			this.lbTxWait1_L.AccessibleName = resources.GetString("lbTxWait1_L.AccessibleName");
			this.lbTxWait1_L.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTxWait1_L.Anchor")));
			this.lbTxWait1_L.AutoSize = ((bool)(resources.GetObject("lbTxWait1_L.AutoSize")));
			this.lbTxWait1_L.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTxWait1_L.Dock")));
			this.lbTxWait1_L.Enabled = ((bool)(resources.GetObject("lbTxWait1_L.Enabled")));
			this.lbTxWait1_L.Font = ((System.Drawing.Font)(resources.GetObject("lbTxWait1_L.Font")));
			this.lbTxWait1_L.Image = ((System.Drawing.Image)(resources.GetObject("lbTxWait1_L.Image")));
			this.lbTxWait1_L.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxWait1_L.ImageAlign")));
			this.lbTxWait1_L.ImageIndex = ((int)(resources.GetObject("lbTxWait1_L.ImageIndex")));
			this.lbTxWait1_L.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTxWait1_L.ImeMode")));
			this.lbTxWait1_L.Location = ((System.Drawing.Point)(resources.GetObject("lbTxWait1_L.Location")));
			this.lbTxWait1_L.Name = "lbTxWait1_L";
			this.lbTxWait1_L.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTxWait1_L.RightToLeft")));
			this.lbTxWait1_L.Size = ((System.Drawing.Size)(resources.GetObject("lbTxWait1_L.Size")));
			this.lbTxWait1_L.TabIndex = ((int)(resources.GetObject("lbTxWait1_L.TabIndex")));
			this.lbTxWait1_L.Text = resources.GetString("lbTxWait1_L.Text");
			this.lbTxWait1_L.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxWait1_L.TextAlign")));
			this.lbTxWait1_L.Visible = ((bool)(resources.GetObject("lbTxWait1_L.Visible")));
			// 
			// grAddress
			// 
			this.grAddress.AccessibleDescription = resources.GetString("grAddress.AccessibleDescription");
			this.grAddress.AccessibleName = resources.GetString("grAddress.AccessibleName");
			this.grAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grAddress.Anchor")));
			this.grAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grAddress.BackgroundImage")));
			this.grAddress.Controls.Add(this.udSlaveAddr);
			this.grAddress.Controls.Add(this.lbSlaveAddr);
			this.grAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grAddress.Dock")));
			this.grAddress.Enabled = ((bool)(resources.GetObject("grAddress.Enabled")));
			this.grAddress.Font = ((System.Drawing.Font)(resources.GetObject("grAddress.Font")));
			this.grAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grAddress.ImeMode")));
			this.grAddress.Location = ((System.Drawing.Point)(resources.GetObject("grAddress.Location")));
			this.grAddress.Name = "grAddress";
			this.grAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grAddress.RightToLeft")));
			this.grAddress.Size = ((System.Drawing.Size)(resources.GetObject("grAddress.Size")));
			this.grAddress.TabIndex = ((int)(resources.GetObject("grAddress.TabIndex")));
			this.grAddress.TabStop = false;
			this.grAddress.Text = resources.GetString("grAddress.Text");
			this.grAddress.Visible = ((bool)(resources.GetObject("grAddress.Visible")));
			// 
			// udSlaveAddr
			// 
			this.udSlaveAddr.AccessibleDescription = resources.GetString("udSlaveAddr.AccessibleDescription");
			this.udSlaveAddr.AccessibleName = resources.GetString("udSlaveAddr.AccessibleName");
			this.udSlaveAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udSlaveAddr.Anchor")));
			this.udSlaveAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udSlaveAddr.Dock")));
			this.udSlaveAddr.Enabled = ((bool)(resources.GetObject("udSlaveAddr.Enabled")));
			this.udSlaveAddr.Font = ((System.Drawing.Font)(resources.GetObject("udSlaveAddr.Font")));
			this.udSlaveAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udSlaveAddr.ImeMode")));
			this.udSlaveAddr.Location = ((System.Drawing.Point)(resources.GetObject("udSlaveAddr.Location")));
			this.udSlaveAddr.Maximum = new System.Decimal(new int[] {
																		247,
																		0,
																		0,
																		0});
			this.udSlaveAddr.Minimum = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.udSlaveAddr.Name = "udSlaveAddr";
			this.udSlaveAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udSlaveAddr.RightToLeft")));
			this.udSlaveAddr.Size = ((System.Drawing.Size)(resources.GetObject("udSlaveAddr.Size")));
			this.udSlaveAddr.TabIndex = ((int)(resources.GetObject("udSlaveAddr.TabIndex")));
			this.udSlaveAddr.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udSlaveAddr.TextAlign")));
			this.udSlaveAddr.ThousandsSeparator = ((bool)(resources.GetObject("udSlaveAddr.ThousandsSeparator")));
			this.udSlaveAddr.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udSlaveAddr.UpDownAlign")));
			this.udSlaveAddr.Value = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.udSlaveAddr.Visible = ((bool)(resources.GetObject("udSlaveAddr.Visible")));
			// 
			// lbSlaveAddr
			// 
			this.lbSlaveAddr.AccessibleDescription = resources.GetString("lbSlaveAddr.AccessibleDescription");
			this.lbSlaveAddr.AccessibleName = resources.GetString("lbSlaveAddr.AccessibleName");
			this.lbSlaveAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSlaveAddr.Anchor")));
			this.lbSlaveAddr.AutoSize = ((bool)(resources.GetObject("lbSlaveAddr.AutoSize")));
			this.lbSlaveAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSlaveAddr.Dock")));
			this.lbSlaveAddr.Enabled = ((bool)(resources.GetObject("lbSlaveAddr.Enabled")));
			this.lbSlaveAddr.Font = ((System.Drawing.Font)(resources.GetObject("lbSlaveAddr.Font")));
			this.lbSlaveAddr.Image = ((System.Drawing.Image)(resources.GetObject("lbSlaveAddr.Image")));
			this.lbSlaveAddr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveAddr.ImageAlign")));
			this.lbSlaveAddr.ImageIndex = ((int)(resources.GetObject("lbSlaveAddr.ImageIndex")));
			this.lbSlaveAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSlaveAddr.ImeMode")));
			this.lbSlaveAddr.Location = ((System.Drawing.Point)(resources.GetObject("lbSlaveAddr.Location")));
			this.lbSlaveAddr.Name = "lbSlaveAddr";
			this.lbSlaveAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSlaveAddr.RightToLeft")));
			this.lbSlaveAddr.Size = ((System.Drawing.Size)(resources.GetObject("lbSlaveAddr.Size")));
			this.lbSlaveAddr.TabIndex = ((int)(resources.GetObject("lbSlaveAddr.TabIndex")));
			this.lbSlaveAddr.Text = resources.GetString("lbSlaveAddr.Text");
			this.lbSlaveAddr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveAddr.TextAlign")));
			this.lbSlaveAddr.Visible = ((bool)(resources.GetObject("lbSlaveAddr.Visible")));
			// 
			// PortSIOControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.grAddress);
			this.Controls.Add(this.grTxWait);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.grTxWait, 0);
			this.Controls.SetChildIndex(this.grAddress, 0);
			this.grTxWait.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udTxWait_L)).EndInit();
			this.grAddress.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udSlaveAddr)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::DoDataExchange
		// 機      能  値交換
		// 引      数  bSave      [in] セーブフラグ ( true: セーブする / false: セーブしない )
		// 戻  り  値  DRV_SUCCESS / DRV_NG
		//////////////////////////////////////////////////////////////////////////////////////////
		public override uint DoDataExchange(bool bSave)
		{
			// The radios of one group share a property, each with its own code, e.g. parity none
			// is 1, even is 2 and odd is 4.
			DDX_Radio(bSave, "rdRS232c",    "[sio],siotype", "1");
			DDX_Radio(bSave, "rdRS422_2",   "[sio],siotype", "2");
			DDX_Radio(bSave, "rdRS422_4",   "[sio],siotype", "4");
			// The codes are index-aligned with the speed list, e.g. index 2, 9600, is stored as
			// "0096".
			DDX_Combo(bSave, "cbSpeed",     "[sio],speed",  new string[] { "0024", "0048", "0096", "0192", "0384", "0576", "1152" });
			DDX_Radio(bSave, "rdLength7",   "[sio],length",   "1");
			DDX_Radio(bSave, "rdLength8",   "[sio],length",   "2");
			DDX_Radio(bSave, "rdParityNone","[sio],parity",   "1");
			DDX_Radio(bSave, "rdParityEven","[sio],parity",   "2");
			DDX_Radio(bSave, "rdParityOdd", "[sio],parity",   "4");
			DDX_Radio(bSave, "rdStop1",     "[sio],stop",     "1");
			DDX_Radio(bSave, "rdStop2",     "[sio],stop",     "2");
			DDX_Radio(bSave, "rdFlowNone",  "[sio],flow",     "1");
			DDX_Radio(bSave, "rdFlowEr",    "[sio],flow",     "4");
			// SetTxWait runs before SetTxWaitFlag. On load the stored wait is placed first, and if
			// loading the flag turns the default checkbox on, its CheckedChanged handler
			// recomputes the wait over it.
			SetTxWait(bSave);
			SetTxWaitFlag(bSave);
			SetSlaveAddress(bSave);

			// Always reports 0; none of the steps above return anything to check.
			return 0;
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::SetTxWait
		// 機      能  通信パラメータの設定
		// 引      数  bSave  [in] セーブフラグ ( true: セーブする / false: セーブしない )
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void SetTxWait(bool bSave)
		{
			Get_cbSpeed_SelectedIndex();
			Get_rdLengthValue();
			Get_rdParityValue();
			Get_rdStopValue();

			// Bits per character are the start bit plus the data, stop and parity bits. For 8 data
			// bits, 1 stop bit and no parity at 9600: 3500*10 = 35000, and 35000/9600 = 3
			// remainder 6200, which rounds up to 4.
			ulong txwaittime = (3500 * (1 + ulDataLen + ulStopBit + ulParity));
			ulong txwaitval = txwaittime / ulBaudrate;
			if (0 != (txwaittime % ulBaudrate))
			{
				txwaitval++;
			}
            
            // A stored value of 0 is taken as not yet set and is replaced by the computed value.
            if(0 == decTxWaitValue)
                decTxWaitValue = txwaitval;
            
			// Text that is no number, such as a cleared field, counts as 0 and is raised below.
			ulong tval;
			ulong.TryParse(this.udTxWait_L.Text, out tval);
			// The raise below and loading the stored delay are the program's own writes, not
			// manual edits; a change after them counts as one again.
			bchTxWaitDef_ctl = false;
            // A box value below the computed minimum is raised to it, e.g. 2 at 9600 with 8N1
            // becomes 4.
            if( tval < txwaitval )
            {
                udTxWait_L.Text = txwaitval.ToString();
                udTxWait_L.Value = txwaitval;
            }

			if ((txwaitval < 0) || (255 < txwaitval))
			{
				udTxWait_L.Text = decTxWaitValue.ToString();
				udTxWait_L.Value = decTxWaitValue;
			}

            decTxWaitValue = udTxWait_L.Value;

			// A value written by the load below must not count as a manual edit that unchecks the
			// default. The flag is set again afterwards, whether or not the value changed.
			bchTxWaitDef_ctl = false;
			DDX_Text(bSave, udTxWait_L, "[sio],txwait");
			bchTxWaitDef_ctl = true;

            // Keeps the reference in step with whatever the load placed in the box.
            decTxWaitValue = udTxWait_L.Value;
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  GetDefaultProperty
		// 機      能  プロパティの規定値取得
		// 引      数  strPropertyName  [in] プロパティ名
		// 戻  り  値  規定値
		//////////////////////////////////////////////////////////////////////////////////////////
		public virtual string GetDefaultProperty (string strPropertyName)
		{
			string strDefault;

			// Returns null when no property store is attached; otherwise it returns whatever
			// default the store gives.
			if (null == this.m_api)
			{
				return (null);
			}
			this.m_api.GetDefaultProperty(strPropertyName, out strDefault);
			return (strDefault);
		}

		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::AccountingTxWait
		// 機      能  通信時間設定
		// 引      数  なし
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void AccountingTxWait()
		{
            // Runs only while the default checkbox is on; with it off, a manually entered wait is
            // left as it is.
            if(Is_chTxWaitDef())
			{
				Get_cbSpeed_SelectedIndex();
				Get_rdLengthValue();
				Get_rdParityValue();
				Get_rdStopValue();

				ulong txwaittime = (3500 * (1 + ulDataLen + ulStopBit + ulParity));
				ulong txwaitval = txwaittime / ulBaudrate;
                if (0 != (txwaittime % ulBaudrate))
                {
                    txwaitval++;
                }

                // Skips the write when the value is already current, so repeated clicks on an
                // already checked radio do not touch the box.
                if (decTxWaitValue != txwaitval)
                {
                    // Marks the write below as the program's own, so udTxWait_L_ValueChanged does
                    // not uncheck the default checkbox.
                    bchTxWaitDef_ctl = false;

                    this.udTxWait_L.Text = txwaitval.ToString();
                    this.udTxWait_L.Value = txwaitval;
                    
                    decTxWaitValue = udTxWait_L.Value;    
                }
            }
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::Is_chTxWaitDef
		// 機      能  通信時間しようどうかチェック
		// 引      数  なし
		// 戻  り  値  true   : 用
		//			   false  : 不要
		//////////////////////////////////////////////////////////////////////////////////////////
		private bool Is_chTxWaitDef()
		{
			return (chTxWaitDef.Checked);
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::Get_cbSpeed_SelectedIndex
		// 機      能  SIOスピードの取得
		// 引      数  なし
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void Get_cbSpeed_SelectedIndex()
		{
			ComboBox cbSpeed = (ComboBox)ControlGet("cbSpeed");

			// SelectedIndex is -1 when nothing is selected, which falls to the default case and
			// keeps the divisor in the wait formula nonzero.
			switch (cbSpeed.SelectedIndex)
			{
			case 0:
				ulBaudrate = 2400;
				break;

			case 1:
				ulBaudrate = 4800;
				break;

			case 2:
				ulBaudrate = 9600;
				break;

			case 3:
				ulBaudrate = 19200;
				break;

			case 4:
				ulBaudrate = 38400;
				break;

			case 5:
				ulBaudrate = 57600;
				break;

			case 6:
				ulBaudrate = 115200;
				break;

			default:
				ulBaudrate = 19200;	// 古い構成でも起動できるように
				break;
			}
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::Get_rdLengthValue
		// 機      能  データビットの取得
		// 引      数  なし
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void Get_rdLengthValue()
		{
			RadioButton rdLength7 = (RadioButton)ControlGet("rdLength7");

			// Any state other than 7 data bits checked, including none checked, counts as 8.
			if (rdLength7.Checked)
			{
				ulDataLen = 7;
			}
			else
			{
				ulDataLen = 8;
			}
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::Get_rdParityValue
		// 機      能  パリティの取得
		// 引      数  なし
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void Get_rdParityValue()
		{
			RadioButton rdParityNone = (RadioButton)ControlGet("rdParityNone");
			
			// Even and odd parity both add one bit to the frame.
			if (rdParityNone.Checked)
			{
				ulParity = 0;
			}
			else
			{
				ulParity = 1;
			}
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::Get_rdStopValue
		// 機      能  ストップビットの取得
		// 引      数  なし
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void Get_rdStopValue()
		{
			RadioButton rdStop1 =(RadioButton)ControlGet("rdStop1");

			// Any state other than one stop bit checked counts as two.
			if (rdStop1.Checked)
			{
				ulStopBit = 1;
			}
			else
			{
				ulStopBit = 2;
			}
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::SetTxWaitFlag
		// 機      能  送信ウエイト時間設定フラグ処理
		// 引      数  bSave  [in] セーブフラグ ( true: セーブする / false: セーブしない )
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void SetTxWaitFlag(bool bSave)
		{
			string strPropertyName = string.Format("[sio],{0}", "DefTxVal");
			// The property name is also passed as the control name. DDX_TxWaitFlag does not use
			// that control; it works on chTxWaitDef directly.
			DDX_TxWaitFlag(bSave, ControlGet(strPropertyName), strPropertyName);
		}	
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::DDX_TxWaitFlag
		// 機      能  値交換
		// 引      数  bSave            [in] セーブフラグ ( true: セーブする / false: セーブしない )
		//             ctl              [in] コントロール ハンドル
		//             strPropertyName  [in] プロパティ名文字列
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		public virtual void DDX_TxWaitFlag (bool bSave, Control ctl, string strPropertyName)
		{
			string strDefault;

			if (bSave)
			{
				// Stored as "1" when the default wait is on, and "0" otherwise.
				if (this.chTxWaitDef.Checked)
				{
					this.m_api[strPropertyName] = "1";
				}
				else
				{
					this.m_api[strPropertyName] = "0";
				}
			}
			else
			{
				// A missing value is filled from the store's default and written back, so it
				// exists after the first load. If there is still no value, the checkbox keeps its
				// current state.
				if (null == m_api[strPropertyName])
				{
					this.m_api.GetDefaultProperty(strPropertyName,out strDefault);
					m_api[strPropertyName] = strDefault;
				}
				if (null == m_api[strPropertyName])
				{
					return;
				}

				// Only "1" checks the box; any other text unchecks it. A change here raises
				// CheckedChanged, which saves the flag again and may recompute the wait.
				if ("1" == m_api[strPropertyName].ToString())
				{
					chTxWaitDef.Checked = true;
				}
				else
				{
					chTxWaitDef.Checked = false;
				}
			}
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::SetSlaveAddress
		// 機      能  スレイブアドレス設定
		// 引      数  bSave  [in] セーブフラグ ( true: セーブする / false: セーブしない )
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void SetSlaveAddress(bool bSave)
		{
			// The designer limits the address box to 1 through 247, starting at 1.
			DDX_Text(bSave, udSlaveAddr, "[sio],SlvAddr");
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::cbSpeed_SelectedIndexChanged
		// 機      能  スピード設定コンボボックスチェンジ時処理
		// 引      数  EventArgs
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void cbSpeed_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Recomputes the wait for the new speed when the default checkbox is on.
			AccountingTxWait();
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::rdLength7_Click
		// 機      能  データ長さ７の場合処理
		// 引      数  EventArgs
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void rdLength7_Click(object sender, EventArgs e)
		{
			// Like every frame-setting handler, this recomputes the wait only if the default
			// checkbox is on.
			AccountingTxWait();
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::rdLength8_Click
		// 機      能  データ長さ８の場合処理
		// 引      数  EventArgs
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void rdLength8_Click(object sender, EventArgs e)
		{	
			AccountingTxWait();
		}	
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::rdParityNone_Click
		// 機      能  パリティがＮｏｎｅの場合処理
		// 引      数  EventArgs
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void rdParityNone_Click(object sender, EventArgs e)
		{	
			AccountingTxWait();
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::rdParityEven_Click
		// 機      能  パリティがＥｖｅｎの場合処理
		// 引      数  EventArgs
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void rdParityEven_Click(object sender, EventArgs e)
		{
			AccountingTxWait();
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::rdParityOdd_Click
		// 機      能  パリティがＯｄｄの場合処理
		// 引      数  EventArgs
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void rdParityOdd_Click(object sender, EventArgs e)
		{
			AccountingTxWait();
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::rdStop1_Click
		// 機      能  ストップビットがＯＮＥの場合処理
		// 引      数  EventArgs
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void rdStop1_Click(object sender, EventArgs e)
		{
			AccountingTxWait();
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::rdStop2_Click
		// 機      能  ストップビットがＴＷＯの場合処理
		// 引      数  EventArgs
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void rdStop2_Click(object sender, EventArgs e)
		{	
			AccountingTxWait();
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::EventDefault
		// 機      能  規定値ボタンイベント処理
		// 引      数  なし
		// 戻  り  値  DRV_SUCCESS: 成功 / DRV_NG: 失敗 / DRV_INVALID_PARAM: パラメータ不正
		//////////////////////////////////////////////////////////////////////////////////////////
		public override uint EventDefault()
		{
			// The base defaults are applied first. If the base fails, its error code is returned
			// as is and the checkbox is left alone.
			uint ret = base.EventDefault();
			if (ret != 0)
			{
				return ret;
			}
			// Checking the box raises CheckedChanged only when it was off. The explicit
			// AccountingTxWait call covers the case where it was already on, now using the base
			// defaults.
			chTxWaitDef.Checked = true;
			AccountingTxWait();

			return 0;
		}
		//////////////////////////////////////////////////////////////////////////////////////////
		// 関  数  名  PortSIOControl::chTxWaitDef_CheckedChanged
		// 機      能  送信ウエイト時間チェックボックス押下処理
		// 引      数  EventArgs
		// 戻  り  値  なし
		//////////////////////////////////////////////////////////////////////////////////////////
		private void chTxWaitDef_CheckedChanged(object sender, System.EventArgs e)
		{
			// The flag is saved to the store at once, not only on the next DoDataExchange.
			// Unchecking the box keeps the current wait.
			DDX_Check(true, chTxWaitDef, "[sio],DefTxVal");

			if (Is_chTxWaitDef())
			{
				AccountingTxWait();
			}
		}

		private void udTxWait_L_ValueChanged(object sender, System.EventArgs e)
		{
			// Writes made inside udTxWait_L_Leave are handled there instead.
			if (budTxWait_L_Leave)
				return;
			// A cleared flag means this change is the program's own, so the flag is reset here and
			// the checkbox stays. With the flag set, the change is a manual edit and turns the
			// default off.
			if (!bchTxWaitDef_ctl)
			{
				bchTxWaitDef_ctl = true;
			}
			else
			{
				chTxWaitDef.Checked = false;
			}

			// Clamps to 255, matching the box's Maximum.
			if (255 < this.udTxWait_L.Value)
				this.udTxWait_L.Value = 255;

			decTxWaitValue = udTxWait_L.Value;
		}

		private void udTxWait_L_Leave(object sender, System.EventArgs e)
		{
			// CheckSpin is skipped while the control is being disposed.
			if (!this.Disposing)
				CheckSpin(sender);

			budTxWait_L_Leave = true;
			// A value above 255 is replaced by the last accepted one.
			if (255 < this.udTxWait_L.Value)
			{
				this.udTxWait_L.Text = decTxWaitValue.ToString();
				this.udTxWait_L.Value = decTxWaitValue;
			}

			// A value that differs from the last accepted one is a manual edit. The default
			// checkbox goes off, which saves the flag as "0" through its CheckedChanged handler,
			// and the new value becomes the reference.
			if (decTxWaitValue != this.udTxWait_L.Value)
			{
				chTxWaitDef.Checked = false;
				bchTxWaitDef_ctl = true;

				decTxWaitValue = udTxWait_L.Value;
			}
			budTxWait_L_Leave = false;
		}
    }
}
