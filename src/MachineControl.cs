/*
 * A WinForms settings panel for one driver node that copies option values between its controls and
 * the property store m_api, whose keys have the form "[node],name". DoDataExchange drives each
 * exchange: with bSave true it writes the controls into m_api, and with false it fills the
 * controls from m_api, falling back to GetDefaultProperty when a key is missing. The IEC,
 * double-word and bit-write settings are stored under their own keys and also packed into the
 * "model" bit field by SetPlcModel. SetPlcModel runs last, so on load its bits decide the final
 * control state. The user-option group is shown only on an SIO GUI, either when the stored option
 * is "1" or after Shift+X in the double-word combo.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MOD_SLAV
{
	public class MachineControl : DriverControl
	{
		/// <summary>
		/// Key suffix for the SIO-only option, used both for its title entry and for its m_api key.
		/// </summary>
		private const	string	MOD_SLAV_SIO_1TO1_CONNECT_OPTION = "1To1Connect";

		private		GroupBox	gpIEC;
		private		Label		lbIecNotes;
		private		CheckBox	chIEC61131;
		private		Label		lbAddMode;
		private		ComboBox	cbAddMode;
		private		GroupBox	grVariables;
		private		ComboBox	cbDWord;
		private		Label		lbDWord;
		private		Button		bnDefault;
		private		GroupBox	grUserOption;
		private		CheckBox	ch1To1Conncet;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Starts false, so the constructor always takes the hidden-layout branch. It becomes true
		/// only in SetUserOption or cbDWord_KeyDown and is never set back to false.
		/// </summary>
		private	bool	m_bUserOptionDisplay = false;
		private		GroupBox	grBitWriteMode;
		private		RadioButton	rdNotClear;
		private		RadioButton	rdClear;
		private		Label		lbBitWtMode;
		private		GroupBox	grDiscreteInput;
		private		RadioButton	rdNotClearDI;
		private		RadioButton	rdClearDI;
		private		Label		lbBitWtModeDI;

		/// <summary>
		/// IEC checkbox state from the last load that was not a default reset. On save,
		/// SetIecSyntax compares the checkbox against it to decide whether to ask for confirmation.
		/// </summary>
		private	bool	m_bSyntax = false;
		/// <summary>
		/// True only while bnDefault_Click reloads defaults, so that reload leaves m_bSyntax
		/// unchanged.
		/// </summary>
		private	bool				m_bDefault = false;
		private	bool	m_bSioGui = true;

		public MachineControl(bool bSioGui)
		{
			m_bSioGui = bSioGui;
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			this.InitializeComponent();

			//
			// ラベル取得
			//
			String			strResourceName = string.Format("{0}.String", GetType().Namespace);
			// Localized strings for the combo items are looked up in the "<namespace>.String"
			// resource.
			ResourceManager	rmLabel = new ResourceManager(strResourceName, Assembly.GetExecutingAssembly());

			// Pairs each property key with the text of its label.
			m_TitleTbl[String.Format("[node],{0}", "DWOdr")] = lbDWord.Text;
			m_TitleTbl[String.Format("[node],{0}", MOD_SLAV_SIO_1TO1_CONNECT_OPTION)] = ch1To1Conncet.Text;
			m_TitleTbl[String.Format("[node],{0}", "BitWtHR")] = lbBitWtMode.Text;
			m_TitleTbl[String.Format("[node],{0}", "BitWtDI")] = lbBitWtModeDI.Text;

			//
			// グループボックスの配置定義
			//
			grVariables.Location = new Point(gpIEC.Location.X, gpIEC.Location.Y + gpIEC.Size.Height);

			if (m_bUserOptionDisplay && m_bSioGui)
			{
				ControlShow("grUserOption", true);
				grUserOption.Location = new Point(grVariables.Location.X, grVariables.Location.Y + grVariables.Size.Height);
				bnDefault.Location = new Point(grUserOption.Location.X + grUserOption.Size.Width - bnDefault.Size.Width, grUserOption.Location.Y + grUserOption.Size.Height + 8);
				this.Size = new System.Drawing.Size(this.Size.Width, bnDefault.Location.Y + bnDefault.Size.Height);
			}
			else
			{
				ControlShow("grUserOption", false);
				// With the option group hidden, half its height is still used as spacing. For
				// example, grVariables at Y=100 with height 60 and a group height of 40 gives
				// button Y=180; with a button height of 23, the control height becomes
				// 180+23+20+8=231.
				bnDefault.Location = new Point(grVariables.Location.X + grVariables.Size.Width - bnDefault.Size.Width, grVariables.Location.Y + grVariables.Size.Height + grUserOption.Size.Height / 2);
				this.Size = new System.Drawing.Size(this.Size.Width, bnDefault.Location.Y + bnDefault.Size.Height + grUserOption.Size.Height / 2 + 8);
			}

			//
			// コンボボックスの初期設定
			//
			cbAddMode.Items.Clear();
			// Item order matters: SetIecSyntax stores SelectedIndex+1, and SetPlcModel bit 4 means
			// index 1.
			cbAddMode.Items.AddRange(new object[] {	rmLabel.GetString("ZERO_Base"),
													rmLabel.GetString("ONE_Base")});

			cbDWord.Items.Clear();
			// Index 0 and index 1 map to the stored values "0" and "1" in SetDWordOrder.
			cbDWord.Items.AddRange(new object[] {	rmLabel.GetString("LowWFirst"),
													rmLabel.GetString("HighWFirst")});
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineControl));
			this.gpIEC = new System.Windows.Forms.GroupBox();
			this.lbIecNotes = new System.Windows.Forms.Label();
			this.chIEC61131 = new System.Windows.Forms.CheckBox();
			this.lbAddMode = new System.Windows.Forms.Label();
			this.cbAddMode = new System.Windows.Forms.ComboBox();
			this.grVariables = new System.Windows.Forms.GroupBox();
			this.cbDWord = new System.Windows.Forms.ComboBox();
			this.lbDWord = new System.Windows.Forms.Label();
			this.bnDefault = new System.Windows.Forms.Button();
			this.grUserOption = new System.Windows.Forms.GroupBox();
			this.ch1To1Conncet = new System.Windows.Forms.CheckBox();
			this.grBitWriteMode = new System.Windows.Forms.GroupBox();
			this.rdNotClear = new System.Windows.Forms.RadioButton();
			this.rdClear = new System.Windows.Forms.RadioButton();
			this.lbBitWtMode = new System.Windows.Forms.Label();
			this.grDiscreteInput = new System.Windows.Forms.GroupBox();
			this.rdNotClearDI = new System.Windows.Forms.RadioButton();
			this.rdClearDI = new System.Windows.Forms.RadioButton();
			this.lbBitWtModeDI = new System.Windows.Forms.Label();
			this.gpIEC.SuspendLayout();
			this.grVariables.SuspendLayout();
			this.grUserOption.SuspendLayout();
			this.grBitWriteMode.SuspendLayout();
			this.grDiscreteInput.SuspendLayout();
			this.SuspendLayout();
			// 
			// gpIEC
			// 
			this.gpIEC.AccessibleDescription = ((string)(resources.GetObject("gpIEC.AccessibleDescription")));
			this.gpIEC.AccessibleName = ((string)(resources.GetObject("gpIEC.AccessibleName")));
			this.gpIEC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gpIEC.Anchor")));
			this.gpIEC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gpIEC.BackgroundImage")));
			this.gpIEC.Controls.Add(this.lbIecNotes);
			this.gpIEC.Controls.Add(this.chIEC61131);
			this.gpIEC.Controls.Add(this.lbAddMode);
			this.gpIEC.Controls.Add(this.cbAddMode);
			this.gpIEC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gpIEC.Dock")));
			this.gpIEC.Enabled = ((bool)(resources.GetObject("gpIEC.Enabled")));
			this.gpIEC.Font = ((System.Drawing.Font)(resources.GetObject("gpIEC.Font")));
			this.gpIEC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gpIEC.ImeMode")));
			this.gpIEC.Location = ((System.Drawing.Point)(resources.GetObject("gpIEC.Location")));
			this.gpIEC.Name = "gpIEC";
			this.gpIEC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gpIEC.RightToLeft")));
			this.gpIEC.Size = ((System.Drawing.Size)(resources.GetObject("gpIEC.Size")));
			this.gpIEC.TabIndex = ((int)(resources.GetObject("gpIEC.TabIndex")));
			this.gpIEC.TabStop = false;
			this.gpIEC.Text = resources.GetString("gpIEC.Text");
			this.gpIEC.Visible = ((bool)(resources.GetObject("gpIEC.Visible")));
			// 
			// lbIecNotes
			// 
			this.lbIecNotes.AccessibleDescription = ((string)(resources.GetObject("lbIecNotes.AccessibleDescription")));
			this.lbIecNotes.AccessibleName = ((string)(resources.GetObject("lbIecNotes.AccessibleName")));
			this.lbIecNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbIecNotes.Anchor")));
			this.lbIecNotes.AutoSize = ((bool)(resources.GetObject("lbIecNotes.AutoSize")));
			this.lbIecNotes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbIecNotes.Dock")));
			this.lbIecNotes.Enabled = ((bool)(resources.GetObject("lbIecNotes.Enabled")));
			this.lbIecNotes.Font = ((System.Drawing.Font)(resources.GetObject("lbIecNotes.Font")));
			this.lbIecNotes.Image = ((System.Drawing.Image)(resources.GetObject("lbIecNotes.Image")));
			this.lbIecNotes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIecNotes.ImageAlign")));
			this.lbIecNotes.ImageIndex = ((int)(resources.GetObject("lbIecNotes.ImageIndex")));
			this.lbIecNotes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbIecNotes.ImeMode")));
			this.lbIecNotes.Location = ((System.Drawing.Point)(resources.GetObject("lbIecNotes.Location")));
			this.lbIecNotes.Name = "lbIecNotes";
			this.lbIecNotes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbIecNotes.RightToLeft")));
			this.lbIecNotes.Size = ((System.Drawing.Size)(resources.GetObject("lbIecNotes.Size")));
			this.lbIecNotes.TabIndex = ((int)(resources.GetObject("lbIecNotes.TabIndex")));
			this.lbIecNotes.Text = resources.GetString("lbIecNotes.Text");
			this.lbIecNotes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbIecNotes.TextAlign")));
			this.lbIecNotes.Visible = ((bool)(resources.GetObject("lbIecNotes.Visible")));
			// 
			// chIEC61131
			// 
			this.chIEC61131.AccessibleDescription = ((string)(resources.GetObject("chIEC61131.AccessibleDescription")));
			this.chIEC61131.AccessibleName = ((string)(resources.GetObject("chIEC61131.AccessibleName")));
			this.chIEC61131.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chIEC61131.Anchor")));
			this.chIEC61131.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chIEC61131.Appearance")));
			this.chIEC61131.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chIEC61131.BackgroundImage")));
			this.chIEC61131.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chIEC61131.CheckAlign")));
			this.chIEC61131.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chIEC61131.Dock")));
			this.chIEC61131.Enabled = ((bool)(resources.GetObject("chIEC61131.Enabled")));
			this.chIEC61131.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chIEC61131.FlatStyle")));
			this.chIEC61131.Font = ((System.Drawing.Font)(resources.GetObject("chIEC61131.Font")));
			this.chIEC61131.Image = ((System.Drawing.Image)(resources.GetObject("chIEC61131.Image")));
			this.chIEC61131.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chIEC61131.ImageAlign")));
			this.chIEC61131.ImageIndex = ((int)(resources.GetObject("chIEC61131.ImageIndex")));
			this.chIEC61131.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chIEC61131.ImeMode")));
			this.chIEC61131.Location = ((System.Drawing.Point)(resources.GetObject("chIEC61131.Location")));
			this.chIEC61131.Name = "chIEC61131";
			this.chIEC61131.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chIEC61131.RightToLeft")));
			this.chIEC61131.Size = ((System.Drawing.Size)(resources.GetObject("chIEC61131.Size")));
			this.chIEC61131.TabIndex = ((int)(resources.GetObject("chIEC61131.TabIndex")));
			this.chIEC61131.Text = resources.GetString("chIEC61131.Text");
			this.chIEC61131.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chIEC61131.TextAlign")));
			this.chIEC61131.Visible = ((bool)(resources.GetObject("chIEC61131.Visible")));
			this.chIEC61131.CheckedChanged += new System.EventHandler(this.chIEC61131_CheckedChanged);
			// 
			// lbAddMode
			// 
			this.lbAddMode.AccessibleDescription = ((string)(resources.GetObject("lbAddMode.AccessibleDescription")));
			this.lbAddMode.AccessibleName = ((string)(resources.GetObject("lbAddMode.AccessibleName")));
			this.lbAddMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbAddMode.Anchor")));
			this.lbAddMode.AutoSize = ((bool)(resources.GetObject("lbAddMode.AutoSize")));
			this.lbAddMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbAddMode.Dock")));
			this.lbAddMode.Enabled = ((bool)(resources.GetObject("lbAddMode.Enabled")));
			this.lbAddMode.Font = ((System.Drawing.Font)(resources.GetObject("lbAddMode.Font")));
			this.lbAddMode.Image = ((System.Drawing.Image)(resources.GetObject("lbAddMode.Image")));
			this.lbAddMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddMode.ImageAlign")));
			this.lbAddMode.ImageIndex = ((int)(resources.GetObject("lbAddMode.ImageIndex")));
			this.lbAddMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbAddMode.ImeMode")));
			this.lbAddMode.Location = ((System.Drawing.Point)(resources.GetObject("lbAddMode.Location")));
			this.lbAddMode.Name = "lbAddMode";
			this.lbAddMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbAddMode.RightToLeft")));
			this.lbAddMode.Size = ((System.Drawing.Size)(resources.GetObject("lbAddMode.Size")));
			this.lbAddMode.TabIndex = ((int)(resources.GetObject("lbAddMode.TabIndex")));
			this.lbAddMode.Text = resources.GetString("lbAddMode.Text");
			this.lbAddMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddMode.TextAlign")));
			this.lbAddMode.Visible = ((bool)(resources.GetObject("lbAddMode.Visible")));
			// 
			// cbAddMode
			// 
			this.cbAddMode.AccessibleDescription = ((string)(resources.GetObject("cbAddMode.AccessibleDescription")));
			this.cbAddMode.AccessibleName = ((string)(resources.GetObject("cbAddMode.AccessibleName")));
			this.cbAddMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbAddMode.Anchor")));
			this.cbAddMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbAddMode.BackgroundImage")));
			this.cbAddMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbAddMode.Dock")));
			this.cbAddMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAddMode.Enabled = ((bool)(resources.GetObject("cbAddMode.Enabled")));
			this.cbAddMode.Font = ((System.Drawing.Font)(resources.GetObject("cbAddMode.Font")));
			this.cbAddMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbAddMode.ImeMode")));
			this.cbAddMode.IntegralHeight = ((bool)(resources.GetObject("cbAddMode.IntegralHeight")));
			this.cbAddMode.ItemHeight = ((int)(resources.GetObject("cbAddMode.ItemHeight")));
			this.cbAddMode.Location = ((System.Drawing.Point)(resources.GetObject("cbAddMode.Location")));
			this.cbAddMode.MaxDropDownItems = ((int)(resources.GetObject("cbAddMode.MaxDropDownItems")));
			this.cbAddMode.MaxLength = ((int)(resources.GetObject("cbAddMode.MaxLength")));
			this.cbAddMode.Name = "cbAddMode";
			this.cbAddMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbAddMode.RightToLeft")));
			this.cbAddMode.Size = ((System.Drawing.Size)(resources.GetObject("cbAddMode.Size")));
			this.cbAddMode.TabIndex = ((int)(resources.GetObject("cbAddMode.TabIndex")));
			this.cbAddMode.Text = resources.GetString("cbAddMode.Text");
			this.cbAddMode.Visible = ((bool)(resources.GetObject("cbAddMode.Visible")));
			// 
			// grVariables
			// 
			this.grVariables.AccessibleDescription = ((string)(resources.GetObject("grVariables.AccessibleDescription")));
			this.grVariables.AccessibleName = ((string)(resources.GetObject("grVariables.AccessibleName")));
			this.grVariables.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grVariables.Anchor")));
			this.grVariables.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grVariables.BackgroundImage")));
			this.grVariables.Controls.Add(this.cbDWord);
			this.grVariables.Controls.Add(this.lbDWord);
			this.grVariables.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grVariables.Dock")));
			this.grVariables.Enabled = ((bool)(resources.GetObject("grVariables.Enabled")));
			this.grVariables.Font = ((System.Drawing.Font)(resources.GetObject("grVariables.Font")));
			this.grVariables.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grVariables.ImeMode")));
			this.grVariables.Location = ((System.Drawing.Point)(resources.GetObject("grVariables.Location")));
			this.grVariables.Name = "grVariables";
			this.grVariables.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grVariables.RightToLeft")));
			this.grVariables.Size = ((System.Drawing.Size)(resources.GetObject("grVariables.Size")));
			this.grVariables.TabIndex = ((int)(resources.GetObject("grVariables.TabIndex")));
			this.grVariables.TabStop = false;
			this.grVariables.Text = resources.GetString("grVariables.Text");
			this.grVariables.Visible = ((bool)(resources.GetObject("grVariables.Visible")));
			// 
			// cbDWord
			// 
			this.cbDWord.AccessibleDescription = ((string)(resources.GetObject("cbDWord.AccessibleDescription")));
			this.cbDWord.AccessibleName = ((string)(resources.GetObject("cbDWord.AccessibleName")));
			this.cbDWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbDWord.Anchor")));
			this.cbDWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbDWord.BackgroundImage")));
			this.cbDWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbDWord.Dock")));
			this.cbDWord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDWord.Enabled = ((bool)(resources.GetObject("cbDWord.Enabled")));
			this.cbDWord.Font = ((System.Drawing.Font)(resources.GetObject("cbDWord.Font")));
			this.cbDWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbDWord.ImeMode")));
			this.cbDWord.IntegralHeight = ((bool)(resources.GetObject("cbDWord.IntegralHeight")));
			this.cbDWord.ItemHeight = ((int)(resources.GetObject("cbDWord.ItemHeight")));
			this.cbDWord.Location = ((System.Drawing.Point)(resources.GetObject("cbDWord.Location")));
			this.cbDWord.MaxDropDownItems = ((int)(resources.GetObject("cbDWord.MaxDropDownItems")));
			this.cbDWord.MaxLength = ((int)(resources.GetObject("cbDWord.MaxLength")));
			this.cbDWord.Name = "cbDWord";
			this.cbDWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbDWord.RightToLeft")));
			this.cbDWord.Size = ((System.Drawing.Size)(resources.GetObject("cbDWord.Size")));
			this.cbDWord.TabIndex = ((int)(resources.GetObject("cbDWord.TabIndex")));
			this.cbDWord.Text = resources.GetString("cbDWord.Text");
			this.cbDWord.Visible = ((bool)(resources.GetObject("cbDWord.Visible")));
			this.cbDWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbDWord_KeyDown);
			// 
			// lbDWord
			// 
			this.lbDWord.AccessibleDescription = ((string)(resources.GetObject("lbDWord.AccessibleDescription")));
			this.lbDWord.AccessibleName = ((string)(resources.GetObject("lbDWord.AccessibleName")));
			this.lbDWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDWord.Anchor")));
			this.lbDWord.AutoSize = ((bool)(resources.GetObject("lbDWord.AutoSize")));
			this.lbDWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDWord.Dock")));
			this.lbDWord.Enabled = ((bool)(resources.GetObject("lbDWord.Enabled")));
			this.lbDWord.Font = ((System.Drawing.Font)(resources.GetObject("lbDWord.Font")));
			this.lbDWord.Image = ((System.Drawing.Image)(resources.GetObject("lbDWord.Image")));
			this.lbDWord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDWord.ImageAlign")));
			this.lbDWord.ImageIndex = ((int)(resources.GetObject("lbDWord.ImageIndex")));
			this.lbDWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDWord.ImeMode")));
			this.lbDWord.Location = ((System.Drawing.Point)(resources.GetObject("lbDWord.Location")));
			this.lbDWord.Name = "lbDWord";
			this.lbDWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDWord.RightToLeft")));
			this.lbDWord.Size = ((System.Drawing.Size)(resources.GetObject("lbDWord.Size")));
			this.lbDWord.TabIndex = ((int)(resources.GetObject("lbDWord.TabIndex")));
			this.lbDWord.Text = resources.GetString("lbDWord.Text");
			this.lbDWord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDWord.TextAlign")));
			this.lbDWord.Visible = ((bool)(resources.GetObject("lbDWord.Visible")));
			// 
			// bnDefault
			// 
			this.bnDefault.AccessibleDescription = ((string)(resources.GetObject("bnDefault.AccessibleDescription")));
			this.bnDefault.AccessibleName = ((string)(resources.GetObject("bnDefault.AccessibleName")));
			this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
			this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
			this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
			this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
			this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
			this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
			this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
			this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
			this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
			this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
			this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
			this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
			this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
			this.bnDefault.Text = resources.GetString("bnDefault.Text");
			this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
			this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
			this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
			// 
			// grUserOption
			// 
			this.grUserOption.AccessibleDescription = ((string)(resources.GetObject("grUserOption.AccessibleDescription")));
			this.grUserOption.AccessibleName = ((string)(resources.GetObject("grUserOption.AccessibleName")));
			this.grUserOption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grUserOption.Anchor")));
			this.grUserOption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grUserOption.BackgroundImage")));
			this.grUserOption.Controls.Add(this.ch1To1Conncet);
			this.grUserOption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grUserOption.Dock")));
			this.grUserOption.Enabled = ((bool)(resources.GetObject("grUserOption.Enabled")));
			this.grUserOption.Font = ((System.Drawing.Font)(resources.GetObject("grUserOption.Font")));
			this.grUserOption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grUserOption.ImeMode")));
			this.grUserOption.Location = ((System.Drawing.Point)(resources.GetObject("grUserOption.Location")));
			this.grUserOption.Name = "grUserOption";
			this.grUserOption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grUserOption.RightToLeft")));
			this.grUserOption.Size = ((System.Drawing.Size)(resources.GetObject("grUserOption.Size")));
			this.grUserOption.TabIndex = ((int)(resources.GetObject("grUserOption.TabIndex")));
			this.grUserOption.TabStop = false;
			this.grUserOption.Text = resources.GetString("grUserOption.Text");
			this.grUserOption.Visible = ((bool)(resources.GetObject("grUserOption.Visible")));
			// 
			// ch1To1Conncet
			// 
			this.ch1To1Conncet.AccessibleDescription = ((string)(resources.GetObject("ch1To1Conncet.AccessibleDescription")));
			this.ch1To1Conncet.AccessibleName = ((string)(resources.GetObject("ch1To1Conncet.AccessibleName")));
			this.ch1To1Conncet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ch1To1Conncet.Anchor")));
			this.ch1To1Conncet.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ch1To1Conncet.Appearance")));
			this.ch1To1Conncet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ch1To1Conncet.BackgroundImage")));
			this.ch1To1Conncet.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ch1To1Conncet.CheckAlign")));
			this.ch1To1Conncet.Checked = true;
			this.ch1To1Conncet.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ch1To1Conncet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ch1To1Conncet.Dock")));
			this.ch1To1Conncet.Enabled = ((bool)(resources.GetObject("ch1To1Conncet.Enabled")));
			this.ch1To1Conncet.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ch1To1Conncet.FlatStyle")));
			this.ch1To1Conncet.Font = ((System.Drawing.Font)(resources.GetObject("ch1To1Conncet.Font")));
			this.ch1To1Conncet.Image = ((System.Drawing.Image)(resources.GetObject("ch1To1Conncet.Image")));
			this.ch1To1Conncet.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ch1To1Conncet.ImageAlign")));
			this.ch1To1Conncet.ImageIndex = ((int)(resources.GetObject("ch1To1Conncet.ImageIndex")));
			this.ch1To1Conncet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ch1To1Conncet.ImeMode")));
			this.ch1To1Conncet.Location = ((System.Drawing.Point)(resources.GetObject("ch1To1Conncet.Location")));
			this.ch1To1Conncet.Name = "ch1To1Conncet";
			this.ch1To1Conncet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ch1To1Conncet.RightToLeft")));
			this.ch1To1Conncet.Size = ((System.Drawing.Size)(resources.GetObject("ch1To1Conncet.Size")));
			this.ch1To1Conncet.TabIndex = ((int)(resources.GetObject("ch1To1Conncet.TabIndex")));
			this.ch1To1Conncet.Text = resources.GetString("ch1To1Conncet.Text");
			this.ch1To1Conncet.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ch1To1Conncet.TextAlign")));
			this.ch1To1Conncet.Visible = ((bool)(resources.GetObject("ch1To1Conncet.Visible")));
			// 
			// grBitWriteMode
			// 
			this.grBitWriteMode.AccessibleDescription = ((string)(resources.GetObject("grBitWriteMode.AccessibleDescription")));
			this.grBitWriteMode.AccessibleName = ((string)(resources.GetObject("grBitWriteMode.AccessibleName")));
			this.grBitWriteMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grBitWriteMode.Anchor")));
			this.grBitWriteMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grBitWriteMode.BackgroundImage")));
			this.grBitWriteMode.Controls.Add(this.rdNotClear);
			this.grBitWriteMode.Controls.Add(this.rdClear);
			this.grBitWriteMode.Controls.Add(this.lbBitWtMode);
			this.grBitWriteMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grBitWriteMode.Dock")));
			this.grBitWriteMode.Enabled = ((bool)(resources.GetObject("grBitWriteMode.Enabled")));
			this.grBitWriteMode.Font = ((System.Drawing.Font)(resources.GetObject("grBitWriteMode.Font")));
			this.grBitWriteMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grBitWriteMode.ImeMode")));
			this.grBitWriteMode.Location = ((System.Drawing.Point)(resources.GetObject("grBitWriteMode.Location")));
			this.grBitWriteMode.Name = "grBitWriteMode";
			this.grBitWriteMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grBitWriteMode.RightToLeft")));
			this.grBitWriteMode.Size = ((System.Drawing.Size)(resources.GetObject("grBitWriteMode.Size")));
			this.grBitWriteMode.TabIndex = ((int)(resources.GetObject("grBitWriteMode.TabIndex")));
			this.grBitWriteMode.TabStop = false;
			this.grBitWriteMode.Text = resources.GetString("grBitWriteMode.Text");
			this.grBitWriteMode.Visible = ((bool)(resources.GetObject("grBitWriteMode.Visible")));
			// 
			// rdNotClear
			// 
			this.rdNotClear.AccessibleDescription = ((string)(resources.GetObject("rdNotClear.AccessibleDescription")));
			this.rdNotClear.AccessibleName = ((string)(resources.GetObject("rdNotClear.AccessibleName")));
			this.rdNotClear.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdNotClear.Anchor")));
			this.rdNotClear.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdNotClear.Appearance")));
			this.rdNotClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdNotClear.BackgroundImage")));
			this.rdNotClear.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdNotClear.CheckAlign")));
			this.rdNotClear.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdNotClear.Dock")));
			this.rdNotClear.Enabled = ((bool)(resources.GetObject("rdNotClear.Enabled")));
			this.rdNotClear.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdNotClear.FlatStyle")));
			this.rdNotClear.Font = ((System.Drawing.Font)(resources.GetObject("rdNotClear.Font")));
			this.rdNotClear.Image = ((System.Drawing.Image)(resources.GetObject("rdNotClear.Image")));
			this.rdNotClear.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdNotClear.ImageAlign")));
			this.rdNotClear.ImageIndex = ((int)(resources.GetObject("rdNotClear.ImageIndex")));
			this.rdNotClear.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdNotClear.ImeMode")));
			this.rdNotClear.Location = ((System.Drawing.Point)(resources.GetObject("rdNotClear.Location")));
			this.rdNotClear.Name = "rdNotClear";
			this.rdNotClear.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdNotClear.RightToLeft")));
			this.rdNotClear.Size = ((System.Drawing.Size)(resources.GetObject("rdNotClear.Size")));
			this.rdNotClear.TabIndex = ((int)(resources.GetObject("rdNotClear.TabIndex")));
			this.rdNotClear.Text = resources.GetString("rdNotClear.Text");
			this.rdNotClear.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdNotClear.TextAlign")));
			this.rdNotClear.Visible = ((bool)(resources.GetObject("rdNotClear.Visible")));
			// 
			// rdClear
			// 
			this.rdClear.AccessibleDescription = ((string)(resources.GetObject("rdClear.AccessibleDescription")));
			this.rdClear.AccessibleName = ((string)(resources.GetObject("rdClear.AccessibleName")));
			this.rdClear.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdClear.Anchor")));
			this.rdClear.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdClear.Appearance")));
			this.rdClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdClear.BackgroundImage")));
			this.rdClear.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdClear.CheckAlign")));
			this.rdClear.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdClear.Dock")));
			this.rdClear.Enabled = ((bool)(resources.GetObject("rdClear.Enabled")));
			this.rdClear.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdClear.FlatStyle")));
			this.rdClear.Font = ((System.Drawing.Font)(resources.GetObject("rdClear.Font")));
			this.rdClear.Image = ((System.Drawing.Image)(resources.GetObject("rdClear.Image")));
			this.rdClear.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdClear.ImageAlign")));
			this.rdClear.ImageIndex = ((int)(resources.GetObject("rdClear.ImageIndex")));
			this.rdClear.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdClear.ImeMode")));
			this.rdClear.Location = ((System.Drawing.Point)(resources.GetObject("rdClear.Location")));
			this.rdClear.Name = "rdClear";
			this.rdClear.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdClear.RightToLeft")));
			this.rdClear.Size = ((System.Drawing.Size)(resources.GetObject("rdClear.Size")));
			this.rdClear.TabIndex = ((int)(resources.GetObject("rdClear.TabIndex")));
			this.rdClear.Text = resources.GetString("rdClear.Text");
			this.rdClear.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdClear.TextAlign")));
			this.rdClear.Visible = ((bool)(resources.GetObject("rdClear.Visible")));
			// 
			// lbBitWtMode
			// 
			this.lbBitWtMode.AccessibleDescription = ((string)(resources.GetObject("lbBitWtMode.AccessibleDescription")));
			this.lbBitWtMode.AccessibleName = ((string)(resources.GetObject("lbBitWtMode.AccessibleName")));
			this.lbBitWtMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbBitWtMode.Anchor")));
			this.lbBitWtMode.AutoSize = ((bool)(resources.GetObject("lbBitWtMode.AutoSize")));
			this.lbBitWtMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbBitWtMode.Dock")));
			this.lbBitWtMode.Enabled = ((bool)(resources.GetObject("lbBitWtMode.Enabled")));
			this.lbBitWtMode.Font = ((System.Drawing.Font)(resources.GetObject("lbBitWtMode.Font")));
			this.lbBitWtMode.Image = ((System.Drawing.Image)(resources.GetObject("lbBitWtMode.Image")));
			this.lbBitWtMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbBitWtMode.ImageAlign")));
			this.lbBitWtMode.ImageIndex = ((int)(resources.GetObject("lbBitWtMode.ImageIndex")));
			this.lbBitWtMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbBitWtMode.ImeMode")));
			this.lbBitWtMode.Location = ((System.Drawing.Point)(resources.GetObject("lbBitWtMode.Location")));
			this.lbBitWtMode.Name = "lbBitWtMode";
			this.lbBitWtMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbBitWtMode.RightToLeft")));
			this.lbBitWtMode.Size = ((System.Drawing.Size)(resources.GetObject("lbBitWtMode.Size")));
			this.lbBitWtMode.TabIndex = ((int)(resources.GetObject("lbBitWtMode.TabIndex")));
			this.lbBitWtMode.Text = resources.GetString("lbBitWtMode.Text");
			this.lbBitWtMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbBitWtMode.TextAlign")));
			this.lbBitWtMode.Visible = ((bool)(resources.GetObject("lbBitWtMode.Visible")));
			// 
			// grDiscreteInput
			// 
			this.grDiscreteInput.AccessibleDescription = ((string)(resources.GetObject("grDiscreteInput.AccessibleDescription")));
			this.grDiscreteInput.AccessibleName = ((string)(resources.GetObject("grDiscreteInput.AccessibleName")));
			this.grDiscreteInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grDiscreteInput.Anchor")));
			this.grDiscreteInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grDiscreteInput.BackgroundImage")));
			this.grDiscreteInput.Controls.Add(this.rdNotClearDI);
			this.grDiscreteInput.Controls.Add(this.rdClearDI);
			this.grDiscreteInput.Controls.Add(this.lbBitWtModeDI);
			this.grDiscreteInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grDiscreteInput.Dock")));
			this.grDiscreteInput.Enabled = ((bool)(resources.GetObject("grDiscreteInput.Enabled")));
			this.grDiscreteInput.Font = ((System.Drawing.Font)(resources.GetObject("grDiscreteInput.Font")));
			this.grDiscreteInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grDiscreteInput.ImeMode")));
			this.grDiscreteInput.Location = ((System.Drawing.Point)(resources.GetObject("grDiscreteInput.Location")));
			this.grDiscreteInput.Name = "grDiscreteInput";
			this.grDiscreteInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grDiscreteInput.RightToLeft")));
			this.grDiscreteInput.Size = ((System.Drawing.Size)(resources.GetObject("grDiscreteInput.Size")));
			this.grDiscreteInput.TabIndex = ((int)(resources.GetObject("grDiscreteInput.TabIndex")));
			this.grDiscreteInput.TabStop = false;
			this.grDiscreteInput.Text = resources.GetString("grDiscreteInput.Text");
			this.grDiscreteInput.Visible = ((bool)(resources.GetObject("grDiscreteInput.Visible")));
			// 
			// rdNotClearDI
			// 
			this.rdNotClearDI.AccessibleDescription = ((string)(resources.GetObject("rdNotClearDI.AccessibleDescription")));
			this.rdNotClearDI.AccessibleName = ((string)(resources.GetObject("rdNotClearDI.AccessibleName")));
			this.rdNotClearDI.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdNotClearDI.Anchor")));
			this.rdNotClearDI.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdNotClearDI.Appearance")));
			this.rdNotClearDI.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdNotClearDI.BackgroundImage")));
			this.rdNotClearDI.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdNotClearDI.CheckAlign")));
			this.rdNotClearDI.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdNotClearDI.Dock")));
			this.rdNotClearDI.Enabled = ((bool)(resources.GetObject("rdNotClearDI.Enabled")));
			this.rdNotClearDI.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdNotClearDI.FlatStyle")));
			this.rdNotClearDI.Font = ((System.Drawing.Font)(resources.GetObject("rdNotClearDI.Font")));
			this.rdNotClearDI.Image = ((System.Drawing.Image)(resources.GetObject("rdNotClearDI.Image")));
			this.rdNotClearDI.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdNotClearDI.ImageAlign")));
			this.rdNotClearDI.ImageIndex = ((int)(resources.GetObject("rdNotClearDI.ImageIndex")));
			this.rdNotClearDI.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdNotClearDI.ImeMode")));
			this.rdNotClearDI.Location = ((System.Drawing.Point)(resources.GetObject("rdNotClearDI.Location")));
			this.rdNotClearDI.Name = "rdNotClearDI";
			this.rdNotClearDI.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdNotClearDI.RightToLeft")));
			this.rdNotClearDI.Size = ((System.Drawing.Size)(resources.GetObject("rdNotClearDI.Size")));
			this.rdNotClearDI.TabIndex = ((int)(resources.GetObject("rdNotClearDI.TabIndex")));
			this.rdNotClearDI.Text = resources.GetString("rdNotClearDI.Text");
			this.rdNotClearDI.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdNotClearDI.TextAlign")));
			this.rdNotClearDI.Visible = ((bool)(resources.GetObject("rdNotClearDI.Visible")));
			// 
			// rdClearDI
			// 
			this.rdClearDI.AccessibleDescription = ((string)(resources.GetObject("rdClearDI.AccessibleDescription")));
			this.rdClearDI.AccessibleName = ((string)(resources.GetObject("rdClearDI.AccessibleName")));
			this.rdClearDI.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdClearDI.Anchor")));
			this.rdClearDI.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdClearDI.Appearance")));
			this.rdClearDI.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdClearDI.BackgroundImage")));
			this.rdClearDI.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdClearDI.CheckAlign")));
			this.rdClearDI.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdClearDI.Dock")));
			this.rdClearDI.Enabled = ((bool)(resources.GetObject("rdClearDI.Enabled")));
			this.rdClearDI.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdClearDI.FlatStyle")));
			this.rdClearDI.Font = ((System.Drawing.Font)(resources.GetObject("rdClearDI.Font")));
			this.rdClearDI.Image = ((System.Drawing.Image)(resources.GetObject("rdClearDI.Image")));
			this.rdClearDI.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdClearDI.ImageAlign")));
			this.rdClearDI.ImageIndex = ((int)(resources.GetObject("rdClearDI.ImageIndex")));
			this.rdClearDI.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdClearDI.ImeMode")));
			this.rdClearDI.Location = ((System.Drawing.Point)(resources.GetObject("rdClearDI.Location")));
			this.rdClearDI.Name = "rdClearDI";
			this.rdClearDI.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdClearDI.RightToLeft")));
			this.rdClearDI.Size = ((System.Drawing.Size)(resources.GetObject("rdClearDI.Size")));
			this.rdClearDI.TabIndex = ((int)(resources.GetObject("rdClearDI.TabIndex")));
			this.rdClearDI.Text = resources.GetString("rdClearDI.Text");
			this.rdClearDI.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdClearDI.TextAlign")));
			this.rdClearDI.Visible = ((bool)(resources.GetObject("rdClearDI.Visible")));
			// 
			// lbBitWtModeDI
			// 
			this.lbBitWtModeDI.AccessibleDescription = ((string)(resources.GetObject("lbBitWtModeDI.AccessibleDescription")));
			this.lbBitWtModeDI.AccessibleName = ((string)(resources.GetObject("lbBitWtModeDI.AccessibleName")));
			this.lbBitWtModeDI.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbBitWtModeDI.Anchor")));
			this.lbBitWtModeDI.AutoSize = ((bool)(resources.GetObject("lbBitWtModeDI.AutoSize")));
			this.lbBitWtModeDI.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbBitWtModeDI.Dock")));
			this.lbBitWtModeDI.Enabled = ((bool)(resources.GetObject("lbBitWtModeDI.Enabled")));
			this.lbBitWtModeDI.Font = ((System.Drawing.Font)(resources.GetObject("lbBitWtModeDI.Font")));
			this.lbBitWtModeDI.Image = ((System.Drawing.Image)(resources.GetObject("lbBitWtModeDI.Image")));
			this.lbBitWtModeDI.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbBitWtModeDI.ImageAlign")));
			this.lbBitWtModeDI.ImageIndex = ((int)(resources.GetObject("lbBitWtModeDI.ImageIndex")));
			this.lbBitWtModeDI.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbBitWtModeDI.ImeMode")));
			this.lbBitWtModeDI.Location = ((System.Drawing.Point)(resources.GetObject("lbBitWtModeDI.Location")));
			this.lbBitWtModeDI.Name = "lbBitWtModeDI";
			this.lbBitWtModeDI.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbBitWtModeDI.RightToLeft")));
			this.lbBitWtModeDI.Size = ((System.Drawing.Size)(resources.GetObject("lbBitWtModeDI.Size")));
			this.lbBitWtModeDI.TabIndex = ((int)(resources.GetObject("lbBitWtModeDI.TabIndex")));
			this.lbBitWtModeDI.Text = resources.GetString("lbBitWtModeDI.Text");
			this.lbBitWtModeDI.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbBitWtModeDI.TextAlign")));
			this.lbBitWtModeDI.Visible = ((bool)(resources.GetObject("lbBitWtModeDI.Visible")));
			// 
			// MachineControl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.grBitWriteMode);
			this.Controls.Add(this.grUserOption);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.grVariables);
			this.Controls.Add(this.gpIEC);
			this.Controls.Add(this.grDiscreteInput);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.gpIEC.ResumeLayout(false);
			this.grVariables.ResumeLayout(false);
			this.grUserOption.ResumeLayout(false);
			this.grBitWriteMode.ResumeLayout(false);
			this.grDiscreteInput.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns 0 normally, or UInt32.MaxValue when the user answers No to the IEC-change
		/// question. All values are already written to m_api before the question is asked.
		/// </summary>
		public override UInt32 DoDataExchange(Boolean bSave)
		{
			SetBitWriteMode(bSave);
			Boolean	bResetQuestion;
			bResetQuestion = SetIecSyntax(bSave);
			SetDWordOrder(bSave);
			SetUserOption(bSave);
			SetPlcModel(bSave);
			
			// In summary mode the confirmation is never shown.
			if (!m_IsSummary)	// 要約表示のときは、メッセージ非表示
			{
				if (bSave)
				{
					if (bResetQuestion)
					{
						String			rs = string.Format("{0}.String", GetType().Namespace);
						ResourceManager	rm = new ResourceManager(rs, Assembly.GetExecutingAssembly());
						string			message;

						if (chIEC61131.Checked)
						{
							message = String.Format(rm.GetString("IEC_Changed_Format"), rm.GetString("IEC_Changed_To_IEC"));
							message += "\n" + rm.GetString("IEC_Changed_Msg2");
						}
						else
						{
							message = String.Format(rm.GetString("IEC_Changed_Format"), rm.GetString("IEC_Changed_To_Modicon"));
						}

						// No is the default button, so pressing Enter declines the change.
						if (DialogResult.No == MessageBox.Show(this,
																	message,
																	rm.GetString("Name"),
																	MessageBoxButtons.YesNo,
																	MessageBoxIcon.Warning,
																	MessageBoxDefaultButton.Button2)
						)
						{
							return	UInt32.MaxValue;
						}
					}
				}
			}

			return	0;
		}
		/// <summary>
		/// Shows the range warning, then writes the value held in m_Event for that sender back into
		/// the control.
		/// </summary>
		private void DispWarningMsg(Object sender, UInt32 uiValue)
		{
			MessageBox.Show(this,
							m_rmString.GetString("MsgRange1"),
							m_rmString.GetString("TitleRange"),
							MessageBoxButtons.OK, MessageBoxIcon.Warning);

			Control	edit = sender as Control;
			DDX_Text(false, edit, m_Event[sender].ToString());
		}

		/// <summary>
		/// Each property gets "0" from the clear button and "1" from the not-clear button.
		/// </summary>
		private void SetBitWriteMode(Boolean bSave)
		{
			DDX_Radio(bSave, rdClear,		String.Format("[node],{0}", "BitWtHR"), "0");
			DDX_Radio(bSave, rdNotClear,	String.Format("[node],{0}", "BitWtHR"), "1");

			DDX_Radio(bSave, rdClearDI,		String.Format("[node],{0}", "BitWtDI"), "0");
			DDX_Radio(bSave, rdNotClearDI,	String.Format("[node],{0}", "BitWtDI"), "1");
		}

		/// <summary>
		/// On save it stores "0" when IEC is off, or SelectedIndex+1 (1 or 2) when on. It returns
		/// true only when the checkbox differs from m_bSyntax. On load, a stored "2" checks the box
		/// and selects index 1.
		/// </summary>
		private Boolean SetIecSyntax(Boolean bSave)
		{
			// IEC
			String	strName = string.Format("[node],{0}", "IECOdr");
			if (bSave)
			{
				if (chIEC61131.Checked)
				{
					Int32	nVal = (cbAddMode.SelectedIndex + 1);
					m_api[strName] = nVal.ToString();
				}
				else
				{
					m_api[strName] = "0";
				}

				if (chIEC61131.Checked != m_bSyntax)
				{
					return (true);
				}
			}
			else
			{
				if (m_api[strName] == null)
				{
					m_api[strName] = GetDefaultProperty(strName);
				}

				if (m_api[strName] == null)
				{
					// With no stored value and no default, the controls are left as they are.
					return	false;
				}

				Int32	nValue = 0;
				try
				{
					nValue = Int32.Parse(m_api[strName].ToString());
				}
				catch
				{
					// A value that does not parse counts as 0, which turns IEC off.
					nValue = 0;
				}

				if (nValue <= 0)
				{
					chIEC61131.Checked = false;
				}
				else
				{
					chIEC61131.Checked = true;
					cbAddMode.SelectedIndex = (nValue - 1);
				}
				if (!m_bDefault)
				{
					m_bSyntax = chIEC61131.Checked;
				}

				// Summary mode reports either the selected address mode or "OFF".
				if (m_IsSummary && chIEC61131.Visible)
				{
					String	strValue;
					if (chIEC61131.Checked)
					{
						strValue = cbAddMode.SelectedItem.ToString();
					}
					else
					{
						strValue = "OFF";
					}
					AddSummary(chIEC61131.Text, strValue);
				}
			}

			return	false;
		}

		private void SetDWordOrder(Boolean bSave)
		{
			// ダブルワードアクセス
			DDX_Combo(bSave, "cbDWord", String.Format("[node],{0}", "DWOdr"), "0", "1");
		}

		/// <summary>
		/// On an SIO GUI the group is revealed on first sight of a stored "1". A missing value does
		/// not match "1".
		/// </summary>
		private void SetUserOption(Boolean bSave)
		{
			// SIO専用のオプション設定
			if(m_bSioGui && !m_bUserOptionDisplay && Convert.ToString(m_api[String.Format("[node],{0}", MOD_SLAV_SIO_1TO1_CONNECT_OPTION)]) == "1")
			{
				m_bUserOptionDisplay = true;
				ShowOptionSetting();
			}

			if(m_bUserOptionDisplay)
			{
				DDX_Check(bSave, "ch1To1Conncet", String.Format("[node],{0}", MOD_SLAV_SIO_1TO1_CONNECT_OPTION));
			}
		}

		/// <summary>
		/// Bit layout: bit 1 is IEC on, bit 2 is DWord index 1, bit 3 is HR not-clear, bit 4 is
		/// address index 1, bit 5 is DI not-clear. For example, IEC on with one-based addressing
		/// and high word first gives 2+4+16=22, stored as "22".
		/// </summary>
		private void SetPlcModel(Boolean bSave)
		{
			String	model = null;
			UInt32	val = 0;
			if (bSave)
			{
				if (chIEC61131.Checked)	val |= (1<<1);
				if (cbDWord.SelectedIndex != 0) val |= (1<<2);
				if (rdNotClear.Checked)	val |= (1<<3);
				if (cbAddMode.SelectedIndex != 0) val |= (1<<4);
				if (rdNotClearDI.Checked)	val |= (1<<5);
				model = DDX_PlcModel(bSave, String.Format("[node],{0}", "model"), val.ToString());
			}
			else
			{
				// On load the value passed in is ignored, and the stored or default string is
				// returned.
				model = DDX_PlcModel(bSave, String.Format("[node],{0}", "model"), val.ToString());
				val =0;
				try
				{
					val = UInt32.Parse(model);
				}
				catch
				{
					val = 0;
				}
				
				if((val & (1<<1)) != 0) chIEC61131.Checked = true;
				else chIEC61131.Checked = false;
				// Called directly because setting Checked to its current value raises no
				// CheckedChanged event.
				chIEC61131_CheckedChanged();

				if((val & (1<<2)) != 0) cbDWord.SelectedIndex = 1;
				else cbDWord.SelectedIndex = 0;

				if((val & (1<<3)) != 0)
				{
					rdClear.Checked = false;
					rdNotClear.Checked = true;
				}
				else
				{
					rdClear.Checked = true;
					rdNotClear.Checked = false;
				}

				if((val & (1<<4)) != 0) cbAddMode.SelectedIndex = 1;
				else cbAddMode.SelectedIndex = 0;

				if((val & (1<<5)) != 0)
				{
					rdClearDI.Checked = false;
					rdNotClearDI.Checked = true;
				}
				else
				{
					rdClearDI.Checked = true;
					rdNotClearDI.Checked = false;
				}
			}
		}

		/// <summary>
		/// On save it writes strValue and returns it. On load it returns the stored value, first
		/// storing the default if the key is empty; the result may be null.
		/// </summary>
		public virtual String DDX_PlcModel(Boolean bSave, String strPropertyName, String strValue)
		{
			if(bSave)
			{
				m_api[strPropertyName] = strValue;
			}
			else
			{
				if(m_api[strPropertyName] == null)
				{
					m_api[strPropertyName] = GetDefaultProperty(strPropertyName);
					return	(String)m_api[strPropertyName];
				}

				if(m_api[strPropertyName] == null)
				{
					return	GetDefaultProperty(strPropertyName);
				}

				return	(String)m_api[strPropertyName];
			}

			return	strValue;
		}

		/// <summary>
		/// Returns null when there is no m_api or no default is found.
		/// </summary>
		public virtual String GetDefaultProperty(String strPropertyName)
		{
			if(m_api == null) return	null;

			String	strValue = null;
			m_api.GetDefaultProperty(strPropertyName, out strValue);

			return	strValue;
		}

		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			// 初期値処理
			m_bDefault = true;
			// On Cancel the flag is cleared again and nothing is changed.
			if (DialogResult.Cancel == 
				MessageBox.Show(this,
			                m_rmString.GetString("QuestionDefault"),
			                m_rmString.GetString("TitleDefault"),
			                MessageBoxButtons.OKCancel,
			                MessageBoxIcon.Question,
			                MessageBoxDefaultButton.Button2))
			{
				m_bDefault = false;
				return;
			}

			// 各項目を初期値設定する。
			String	strDefKey;
			strDefKey = String.Format("[node],{0}", "model");
			m_api[strDefKey] = GetDefaultProperty(strDefKey);
			strDefKey = String.Format("[node],{0}", "IECOdr");
			m_api[strDefKey] = GetDefaultProperty(strDefKey);
			strDefKey = String.Format("[node],{0}", "DWOdr");
			m_api[strDefKey] = GetDefaultProperty(strDefKey);
			// The option key is reset only when its group is visible.
			if(m_bUserOptionDisplay)
			{
				strDefKey = String.Format("[node],{0}", MOD_SLAV_SIO_1TO1_CONNECT_OPTION);
				m_api[strDefKey] = GetDefaultProperty(strDefKey);
			}
			// Reloads every control from the defaults. Because m_bDefault is still true, m_bSyntax
			// keeps its earlier value, so a changed IEC setting still prompts on the next save.
			UpdateData(false);
			m_bDefault = false;

			return;
		}

		private void chIEC61131_CheckedChanged(object sender, System.EventArgs e)
		{
			chIEC61131_CheckedChanged();
		}
		/// <summary>
		/// The address-mode label and combo are enabled only while IEC is checked.
		/// </summary>
		private void chIEC61131_CheckedChanged()
		{
			try
			{
				lbAddMode.Enabled = chIEC61131.Checked;
				cbAddMode.Enabled = chIEC61131.Checked;
			}
			catch
			{
				;
			}
		}

		/// <summary>
		/// On an SIO GUI, Shift+X reveals the option group once.
		/// </summary>
		private void cbDWord_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(m_bSioGui && !m_bUserOptionDisplay && (Control.ModifierKeys & Keys.Shift) != 0 && e.KeyCode == Keys.X)
			{
				m_bUserOptionDisplay = true;
				ShowOptionSetting();
			}
		}

		/// <summary>
		/// Uses the same layout as the constructor's visible branch, then loads the option into its
		/// checkbox. SetUserOption does not call back here because m_bUserOptionDisplay is already
		/// true.
		/// </summary>
		private void ShowOptionSetting()
		{
			ControlShow("grUserOption", true);
			grUserOption.Location = new Point(grVariables.Location.X, grVariables.Location.Y + grVariables.Size.Height);
			bnDefault.Location = new Point(grUserOption.Location.X + grUserOption.Size.Width - bnDefault.Size.Width, grUserOption.Location.Y + grUserOption.Size.Height + 8);
			this.Size = new System.Drawing.Size(this.Size.Width, bnDefault.Location.Y + bnDefault.Size.Height);
			SetUserOption(false);
		}
	}
}
