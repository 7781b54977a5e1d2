namespace PlateLayout
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.gb_Device = new System.Windows.Forms.GroupBox();
			this.g_MediaSize = new System.Windows.Forms.GroupBox();
			this.btn_RegPlate = new System.Windows.Forms.Button();
			this.g_DeviceMargin = new System.Windows.Forms.GroupBox();
			this.l_DMargin_R = new System.Windows.Forms.Label();
			this.t_DMargin_R = new System.Windows.Forms.TextBox();
			this.l_DMargin_L = new System.Windows.Forms.Label();
			this.t_DMargin_L = new System.Windows.Forms.TextBox();
			this.l_DMargin_B = new System.Windows.Forms.Label();
			this.t_DMargin_B = new System.Windows.Forms.TextBox();
			this.l_DMargin_T = new System.Windows.Forms.Label();
			this.t_DMargin_T = new System.Windows.Forms.TextBox();
			this.l_MediaSize = new System.Windows.Forms.Label();
			this.t_MediaSize_W = new System.Windows.Forms.TextBox();
			this.c_ClipToEffect = new System.Windows.Forms.CheckBox();
			this.cb_MediaType = new System.Windows.Forms.ComboBox();
			this.l_MediaSize_W = new System.Windows.Forms.Label();
			this.t_MediaSize_H = new System.Windows.Forms.TextBox();
			this.l_MediaSize_H = new System.Windows.Forms.Label();
			this.l_OutputDevice = new System.Windows.Forms.Label();
			this.cb_Device = new System.Windows.Forms.ComboBox();
			this.g_PagePosition = new System.Windows.Forms.GroupBox();
			this.l_GridHrizon = new System.Windows.Forms.Label();
			this.l_GridVert = new System.Windows.Forms.Label();
			this.l_Unit4 = new System.Windows.Forms.Label();
			this.l_Unit3 = new System.Windows.Forms.Label();
			this.tc_Pos = new System.Windows.Forms.TabControl();
			this.tabP_Front = new System.Windows.Forms.TabPage();
			this.cB_PosVer_F = new System.Windows.Forms.ComboBox();
			this.cB_PosHor_F = new System.Windows.Forms.ComboBox();
			this.t_MarginHor_F = new System.Windows.Forms.TextBox();
			this.t_MarginVer_F = new System.Windows.Forms.TextBox();
			this.tabP_Back = new System.Windows.Forms.TabPage();
			this.panel_Back = new System.Windows.Forms.Panel();
			this.cB_PosVer_B = new System.Windows.Forms.ComboBox();
			this.cB_PosHor_B = new System.Windows.Forms.ComboBox();
			this.t_MarginVer_B = new System.Windows.Forms.TextBox();
			this.t_MarginHor_B = new System.Windows.Forms.TextBox();
			this.c_TurnOn = new System.Windows.Forms.CheckBox();
			this.c_DoubleSide = new System.Windows.Forms.CheckBox();
			this.g_PaperSize = new System.Windows.Forms.GroupBox();
			this.btn_RegPage = new System.Windows.Forms.Button();
			this.l_PageSize_H = new System.Windows.Forms.Label();
			this.l_PageSize_W = new System.Windows.Forms.Label();
			this.t_PageSize_H = new System.Windows.Forms.TextBox();
			this.t_PageSize_W = new System.Windows.Forms.TextBox();
			this.cb_PageSize = new System.Windows.Forms.ComboBox();
			this.g_Strip = new System.Windows.Forms.GroupBox();
			this.cb_ControlStrip = new System.Windows.Forms.ComboBox();
			this.cb_Pos_Strip = new System.Windows.Forms.ComboBox();
			this.g_Annotation = new System.Windows.Forms.GroupBox();
			this.cb_TextBar = new System.Windows.Forms.ComboBox();
			this.cb_Pos_TextBar = new System.Windows.Forms.ComboBox();
			this.g_Crop = new System.Windows.Forms.GroupBox();
			this.l_CropLength = new System.Windows.Forms.Label();
			this.t_CropLength = new System.Windows.Forms.TextBox();
			this.c_CenterCrop = new System.Windows.Forms.CheckBox();
			this.r_Crop2 = new System.Windows.Forms.RadioButton();
			this.r_Crop1 = new System.Windows.Forms.RadioButton();
			this.r_Crop0 = new System.Windows.Forms.RadioButton();
			this.g_Scheme = new System.Windows.Forms.GroupBox();
			this.r_TwoUp = new System.Windows.Forms.RadioButton();
			this.g_2up = new System.Windows.Forms.GroupBox();
			this.Btn_Setup = new System.Windows.Forms.Button();
			this.cb_2up = new System.Windows.Forms.ComboBox();
			this.l_Gutter = new System.Windows.Forms.Label();
			this.t_Gutter = new System.Windows.Forms.TextBox();
			this.l_Unit2 = new System.Windows.Forms.Label();
			this.r_OneUp = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.l_PfName = new System.Windows.Forms.Label();
			this.l_DoubleSided = new System.Windows.Forms.Label();
			this.PanelPrev = new System.Windows.Forms.Panel();
			this.c_ShowBack = new System.Windows.Forms.CheckBox();
			this.btn_Read = new System.Windows.Forms.Button();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.preferenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectRIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enterPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutPlateLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_Save_As = new System.Windows.Forms.Button();
			this.l_OutSize = new System.Windows.Forms.Label();
			this.cb_OutSize = new System.Windows.Forms.ComboBox();
			this.g_PageRotate = new System.Windows.Forms.GroupBox();
			this.r_Auto = new System.Windows.Forms.RadioButton();
			this.r_270deg = new System.Windows.Forms.RadioButton();
			this.r_180deg = new System.Windows.Forms.RadioButton();
			this.r_90deg = new System.Windows.Forms.RadioButton();
			this.r_0deg = new System.Windows.Forms.RadioButton();
			this.btn_Save = new System.Windows.Forms.Button();
			this.gb_Device.SuspendLayout();
			this.g_MediaSize.SuspendLayout();
			this.g_DeviceMargin.SuspendLayout();
			this.g_PagePosition.SuspendLayout();
			this.tc_Pos.SuspendLayout();
			this.tabP_Front.SuspendLayout();
			this.tabP_Back.SuspendLayout();
			this.panel_Back.SuspendLayout();
			this.g_PaperSize.SuspendLayout();
			this.g_Strip.SuspendLayout();
			this.g_Annotation.SuspendLayout();
			this.g_Crop.SuspendLayout();
			this.g_Scheme.SuspendLayout();
			this.g_2up.SuspendLayout();
			this.panel1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.g_PageRotate.SuspendLayout();
			this.SuspendLayout();
			// 
			// gb_Device
			// 
			this.gb_Device.Controls.Add(this.g_MediaSize);
			this.gb_Device.Controls.Add(this.l_OutputDevice);
			this.gb_Device.Controls.Add(this.cb_Device);
			resources.ApplyResources(this.gb_Device, "gb_Device");
			this.gb_Device.Name = "gb_Device";
			this.gb_Device.TabStop = false;
			// 
			// g_MediaSize
			// 
			this.g_MediaSize.Controls.Add(this.btn_RegPlate);
			this.g_MediaSize.Controls.Add(this.g_DeviceMargin);
			this.g_MediaSize.Controls.Add(this.l_MediaSize);
			this.g_MediaSize.Controls.Add(this.t_MediaSize_W);
			this.g_MediaSize.Controls.Add(this.c_ClipToEffect);
			this.g_MediaSize.Controls.Add(this.cb_MediaType);
			this.g_MediaSize.Controls.Add(this.l_MediaSize_W);
			this.g_MediaSize.Controls.Add(this.t_MediaSize_H);
			this.g_MediaSize.Controls.Add(this.l_MediaSize_H);
			resources.ApplyResources(this.g_MediaSize, "g_MediaSize");
			this.g_MediaSize.Name = "g_MediaSize";
			this.g_MediaSize.TabStop = false;
			// 
			// btn_RegPlate
			// 
			resources.ApplyResources(this.btn_RegPlate, "btn_RegPlate");
			this.btn_RegPlate.Name = "btn_RegPlate";
			this.btn_RegPlate.UseVisualStyleBackColor = true;
			this.btn_RegPlate.Click += new System.EventHandler(this.btn_RegPlate_Click);
			// 
			// g_DeviceMargin
			// 
			this.g_DeviceMargin.Controls.Add(this.l_DMargin_R);
			this.g_DeviceMargin.Controls.Add(this.t_DMargin_R);
			this.g_DeviceMargin.Controls.Add(this.l_DMargin_L);
			this.g_DeviceMargin.Controls.Add(this.t_DMargin_L);
			this.g_DeviceMargin.Controls.Add(this.l_DMargin_B);
			this.g_DeviceMargin.Controls.Add(this.t_DMargin_B);
			this.g_DeviceMargin.Controls.Add(this.l_DMargin_T);
			this.g_DeviceMargin.Controls.Add(this.t_DMargin_T);
			resources.ApplyResources(this.g_DeviceMargin, "g_DeviceMargin");
			this.g_DeviceMargin.Name = "g_DeviceMargin";
			this.g_DeviceMargin.TabStop = false;
			// 
			// l_DMargin_R
			// 
			resources.ApplyResources(this.l_DMargin_R, "l_DMargin_R");
			this.l_DMargin_R.Name = "l_DMargin_R";
			// 
			// t_DMargin_R
			// 
			this.t_DMargin_R.BackColor = System.Drawing.SystemColors.Control;
			this.t_DMargin_R.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.t_DMargin_R, "t_DMargin_R");
			this.t_DMargin_R.Name = "t_DMargin_R";
			this.t_DMargin_R.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_DMargin_T_KeyDown);
			this.t_DMargin_R.Leave += new System.EventHandler(this.t_MediaSize_W_Leave);
			this.t_DMargin_R.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// l_DMargin_L
			// 
			resources.ApplyResources(this.l_DMargin_L, "l_DMargin_L");
			this.l_DMargin_L.Name = "l_DMargin_L";
			// 
			// t_DMargin_L
			// 
			this.t_DMargin_L.BackColor = System.Drawing.SystemColors.Control;
			this.t_DMargin_L.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.t_DMargin_L, "t_DMargin_L");
			this.t_DMargin_L.Name = "t_DMargin_L";
			this.t_DMargin_L.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_DMargin_T_KeyDown);
			this.t_DMargin_L.Leave += new System.EventHandler(this.t_MediaSize_W_Leave);
			this.t_DMargin_L.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// l_DMargin_B
			// 
			resources.ApplyResources(this.l_DMargin_B, "l_DMargin_B");
			this.l_DMargin_B.Name = "l_DMargin_B";
			// 
			// t_DMargin_B
			// 
			this.t_DMargin_B.BackColor = System.Drawing.SystemColors.Control;
			this.t_DMargin_B.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.t_DMargin_B, "t_DMargin_B");
			this.t_DMargin_B.Name = "t_DMargin_B";
			this.t_DMargin_B.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_DMargin_T_KeyDown);
			this.t_DMargin_B.Leave += new System.EventHandler(this.t_MediaSize_W_Leave);
			this.t_DMargin_B.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// l_DMargin_T
			// 
			resources.ApplyResources(this.l_DMargin_T, "l_DMargin_T");
			this.l_DMargin_T.Name = "l_DMargin_T";
			// 
			// t_DMargin_T
			// 
			this.t_DMargin_T.BackColor = System.Drawing.SystemColors.Control;
			this.t_DMargin_T.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.t_DMargin_T, "t_DMargin_T");
			this.t_DMargin_T.Name = "t_DMargin_T";
			this.t_DMargin_T.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_DMargin_T_KeyDown);
			this.t_DMargin_T.Leave += new System.EventHandler(this.t_MediaSize_W_Leave);
			this.t_DMargin_T.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// l_MediaSize
			// 
			resources.ApplyResources(this.l_MediaSize, "l_MediaSize");
			this.l_MediaSize.Name = "l_MediaSize";
			// 
			// t_MediaSize_W
			// 
			resources.ApplyResources(this.t_MediaSize_W, "t_MediaSize_W");
			this.t_MediaSize_W.Name = "t_MediaSize_W";
			this.t_MediaSize_W.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_MediaSize_W_KeyDown);
			this.t_MediaSize_W.Leave += new System.EventHandler(this.t_MediaSize_W_Leave);
			this.t_MediaSize_W.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// c_ClipToEffect
			// 
			resources.ApplyResources(this.c_ClipToEffect, "c_ClipToEffect");
			this.c_ClipToEffect.Name = "c_ClipToEffect";
			this.c_ClipToEffect.UseVisualStyleBackColor = true;
			this.c_ClipToEffect.CheckedChanged += new System.EventHandler(this.c_ClipToEffect_CheckedChanged);
			// 
			// cb_MediaType
			// 
			resources.ApplyResources(this.cb_MediaType, "cb_MediaType");
			this.cb_MediaType.FormattingEnabled = true;
			this.cb_MediaType.Name = "cb_MediaType";
			this.cb_MediaType.SelectedIndexChanged += new System.EventHandler(this.cb_MediaType_SelectedIndexChanged);
			// 
			// l_MediaSize_W
			// 
			resources.ApplyResources(this.l_MediaSize_W, "l_MediaSize_W");
			this.l_MediaSize_W.Name = "l_MediaSize_W";
			// 
			// t_MediaSize_H
			// 
			resources.ApplyResources(this.t_MediaSize_H, "t_MediaSize_H");
			this.t_MediaSize_H.Name = "t_MediaSize_H";
			this.t_MediaSize_H.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_MediaSize_W_KeyDown);
			this.t_MediaSize_H.Leave += new System.EventHandler(this.t_MediaSize_W_Leave);
			this.t_MediaSize_H.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// l_MediaSize_H
			// 
			resources.ApplyResources(this.l_MediaSize_H, "l_MediaSize_H");
			this.l_MediaSize_H.Name = "l_MediaSize_H";
			// 
			// l_OutputDevice
			// 
			resources.ApplyResources(this.l_OutputDevice, "l_OutputDevice");
			this.l_OutputDevice.Name = "l_OutputDevice";
			// 
			// cb_Device
			// 
			this.cb_Device.FormattingEnabled = true;
			resources.ApplyResources(this.cb_Device, "cb_Device");
			this.cb_Device.Name = "cb_Device";
			this.cb_Device.SelectedIndexChanged += new System.EventHandler(this.cb_Device_SelectedIndexChanged);
			// 
			// g_PagePosition
			// 
			this.g_PagePosition.Controls.Add(this.l_GridHrizon);
			this.g_PagePosition.Controls.Add(this.l_GridVert);
			this.g_PagePosition.Controls.Add(this.l_Unit4);
			this.g_PagePosition.Controls.Add(this.l_Unit3);
			this.g_PagePosition.Controls.Add(this.tc_Pos);
			this.g_PagePosition.Controls.Add(this.c_DoubleSide);
			resources.ApplyResources(this.g_PagePosition, "g_PagePosition");
			this.g_PagePosition.Name = "g_PagePosition";
			this.g_PagePosition.TabStop = false;
			// 
			// l_GridHrizon
			// 
			resources.ApplyResources(this.l_GridHrizon, "l_GridHrizon");
			this.l_GridHrizon.Name = "l_GridHrizon";
			// 
			// l_GridVert
			// 
			resources.ApplyResources(this.l_GridVert, "l_GridVert");
			this.l_GridVert.Name = "l_GridVert";
			// 
			// l_Unit4
			// 
			resources.ApplyResources(this.l_Unit4, "l_Unit4");
			this.l_Unit4.Name = "l_Unit4";
			// 
			// l_Unit3
			// 
			resources.ApplyResources(this.l_Unit3, "l_Unit3");
			this.l_Unit3.Name = "l_Unit3";
			// 
			// tc_Pos
			// 
			this.tc_Pos.Controls.Add(this.tabP_Front);
			this.tc_Pos.Controls.Add(this.tabP_Back);
			resources.ApplyResources(this.tc_Pos, "tc_Pos");
			this.tc_Pos.Name = "tc_Pos";
			this.tc_Pos.SelectedIndex = 0;
			// 
			// tabP_Front
			// 
			this.tabP_Front.BackColor = System.Drawing.SystemColors.Control;
			this.tabP_Front.Controls.Add(this.cB_PosVer_F);
			this.tabP_Front.Controls.Add(this.cB_PosHor_F);
			this.tabP_Front.Controls.Add(this.t_MarginHor_F);
			this.tabP_Front.Controls.Add(this.t_MarginVer_F);
			resources.ApplyResources(this.tabP_Front, "tabP_Front");
			this.tabP_Front.Name = "tabP_Front";
			this.tabP_Front.Enter += new System.EventHandler(this.tabP_Front_Enter);
			// 
			// cB_PosVer_F
			// 
			resources.ApplyResources(this.cB_PosVer_F, "cB_PosVer_F");
			this.cB_PosVer_F.FormattingEnabled = true;
			this.cB_PosVer_F.Items.AddRange(new object[] {
			resources.GetString("cB_PosVer_F.Items"),
			resources.GetString("cB_PosVer_F.Items1"),
			resources.GetString("cB_PosVer_F.Items2")});
			this.cB_PosVer_F.Name = "cB_PosVer_F";
			this.cB_PosVer_F.SelectedIndexChanged += new System.EventHandler(this.cB_PosVer_F_SelectedIndexChanged);
			// 
			// cB_PosHor_F
			// 
			resources.ApplyResources(this.cB_PosHor_F, "cB_PosHor_F");
			this.cB_PosHor_F.FormattingEnabled = true;
			this.cB_PosHor_F.Items.AddRange(new object[] {
			resources.GetString("cB_PosHor_F.Items"),
			resources.GetString("cB_PosHor_F.Items1"),
			resources.GetString("cB_PosHor_F.Items2")});
			this.cB_PosHor_F.Name = "cB_PosHor_F";
			this.cB_PosHor_F.SelectedIndexChanged += new System.EventHandler(this.cB_PosVer_F_SelectedIndexChanged);
			// 
			// t_MarginHor_F
			// 
			resources.ApplyResources(this.t_MarginHor_F, "t_MarginHor_F");
			this.t_MarginHor_F.Name = "t_MarginHor_F";
			this.t_MarginHor_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_MarginVer_F_KeyDown);
			this.t_MarginHor_F.Leave += new System.EventHandler(this.t_MarginVer_F_Leave);
			this.t_MarginHor_F.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// t_MarginVer_F
			// 
			resources.ApplyResources(this.t_MarginVer_F, "t_MarginVer_F");
			this.t_MarginVer_F.Name = "t_MarginVer_F";
			this.t_MarginVer_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_MarginVer_F_KeyDown);
			this.t_MarginVer_F.Leave += new System.EventHandler(this.t_MarginVer_F_Leave);
			this.t_MarginVer_F.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// tabP_Back
			// 
			this.tabP_Back.BackColor = System.Drawing.SystemColors.Control;
			this.tabP_Back.Controls.Add(this.panel_Back);
			this.tabP_Back.Controls.Add(this.c_TurnOn);
			this.tabP_Back.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.tabP_Back, "tabP_Back");
			this.tabP_Back.Name = "tabP_Back";
			this.tabP_Back.Enter += new System.EventHandler(this.tabP_Back_Enter);
			// 
			// panel_Back
			// 
			this.panel_Back.Controls.Add(this.cB_PosVer_B);
			this.panel_Back.Controls.Add(this.cB_PosHor_B);
			this.panel_Back.Controls.Add(this.t_MarginVer_B);
			this.panel_Back.Controls.Add(this.t_MarginHor_B);
			resources.ApplyResources(this.panel_Back, "panel_Back");
			this.panel_Back.Name = "panel_Back";
			// 
			// cB_PosVer_B
			// 
			this.cB_PosVer_B.FormattingEnabled = true;
			this.cB_PosVer_B.Items.AddRange(new object[] {
			resources.GetString("cB_PosVer_B.Items"),
			resources.GetString("cB_PosVer_B.Items1"),
			resources.GetString("cB_PosVer_B.Items2")});
			resources.ApplyResources(this.cB_PosVer_B, "cB_PosVer_B");
			this.cB_PosVer_B.Name = "cB_PosVer_B";
			this.cB_PosVer_B.SelectedIndexChanged += new System.EventHandler(this.cB_PosVer_F_SelectedIndexChanged);
			// 
			// cB_PosHor_B
			// 
			this.cB_PosHor_B.FormattingEnabled = true;
			this.cB_PosHor_B.Items.AddRange(new object[] {
			resources.GetString("cB_PosHor_B.Items"),
			resources.GetString("cB_PosHor_B.Items1"),
			resources.GetString("cB_PosHor_B.Items2")});
			resources.ApplyResources(this.cB_PosHor_B, "cB_PosHor_B");
			this.cB_PosHor_B.Name = "cB_PosHor_B";
			this.cB_PosHor_B.SelectedIndexChanged += new System.EventHandler(this.cB_PosVer_F_SelectedIndexChanged);
			// 
			// t_MarginVer_B
			// 
			resources.ApplyResources(this.t_MarginVer_B, "t_MarginVer_B");
			this.t_MarginVer_B.Name = "t_MarginVer_B";
			this.t_MarginVer_B.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_MarginVer_F_KeyDown);
			this.t_MarginVer_B.Leave += new System.EventHandler(this.t_MarginVer_F_Leave);
			this.t_MarginVer_B.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// t_MarginHor_B
			// 
			resources.ApplyResources(this.t_MarginHor_B, "t_MarginHor_B");
			this.t_MarginHor_B.Name = "t_MarginHor_B";
			this.t_MarginHor_B.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_MarginVer_F_KeyDown);
			this.t_MarginHor_B.Leave += new System.EventHandler(this.t_MarginVer_F_Leave);
			this.t_MarginHor_B.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// c_TurnOn
			// 
			resources.ApplyResources(this.c_TurnOn, "c_TurnOn");
			this.c_TurnOn.Name = "c_TurnOn";
			this.c_TurnOn.UseVisualStyleBackColor = true;
			this.c_TurnOn.CheckedChanged += new System.EventHandler(this.c_ClipToEffect_CheckedChanged);
			// 
			// c_DoubleSide
			// 
			resources.ApplyResources(this.c_DoubleSide, "c_DoubleSide");
			this.c_DoubleSide.Name = "c_DoubleSide";
			this.c_DoubleSide.UseVisualStyleBackColor = true;
			this.c_DoubleSide.CheckedChanged += new System.EventHandler(this.c_DoubleSide_CheckedChanged);
			// 
			// g_PaperSize
			// 
			this.g_PaperSize.Controls.Add(this.btn_RegPage);
			this.g_PaperSize.Controls.Add(this.l_PageSize_H);
			this.g_PaperSize.Controls.Add(this.l_PageSize_W);
			this.g_PaperSize.Controls.Add(this.t_PageSize_H);
			this.g_PaperSize.Controls.Add(this.t_PageSize_W);
			this.g_PaperSize.Controls.Add(this.cb_PageSize);
			resources.ApplyResources(this.g_PaperSize, "g_PaperSize");
			this.g_PaperSize.Name = "g_PaperSize";
			this.g_PaperSize.TabStop = false;
			// 
			// btn_RegPage
			// 
			resources.ApplyResources(this.btn_RegPage, "btn_RegPage");
			this.btn_RegPage.Name = "btn_RegPage";
			this.btn_RegPage.UseVisualStyleBackColor = true;
			this.btn_RegPage.Click += new System.EventHandler(this.btn_RegPage_Click);
			// 
			// l_PageSize_H
			// 
			resources.ApplyResources(this.l_PageSize_H, "l_PageSize_H");
			this.l_PageSize_H.Name = "l_PageSize_H";
			// 
			// l_PageSize_W
			// 
			resources.ApplyResources(this.l_PageSize_W, "l_PageSize_W");
			this.l_PageSize_W.Name = "l_PageSize_W";
			// 
			// t_PageSize_H
			// 
			resources.ApplyResources(this.t_PageSize_H, "t_PageSize_H");
			this.t_PageSize_H.Name = "t_PageSize_H";
			this.t_PageSize_H.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_PageSize_W_KeyDown);
			this.t_PageSize_H.Leave += new System.EventHandler(this.t_PageSize_W_Leave);
			this.t_PageSize_H.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// t_PageSize_W
			// 
			resources.ApplyResources(this.t_PageSize_W, "t_PageSize_W");
			this.t_PageSize_W.Name = "t_PageSize_W";
			this.t_PageSize_W.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_PageSize_W_KeyDown);
			this.t_PageSize_W.Leave += new System.EventHandler(this.t_PageSize_W_Leave);
			this.t_PageSize_W.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// cb_PageSize
			// 
			this.cb_PageSize.FormattingEnabled = true;
			resources.ApplyResources(this.cb_PageSize, "cb_PageSize");
			this.cb_PageSize.Name = "cb_PageSize";
			this.cb_PageSize.SelectedIndexChanged += new System.EventHandler(this.cb_PageSize_SelectedIndexChanged);
			// 
			// g_Strip
			// 
			resources.ApplyResources(this.g_Strip, "g_Strip");
			this.g_Strip.Controls.Add(this.cb_ControlStrip);
			this.g_Strip.Controls.Add(this.cb_Pos_Strip);
			this.g_Strip.Name = "g_Strip";
			this.g_Strip.TabStop = false;
			// 
			// cb_ControlStrip
			// 
			this.cb_ControlStrip.FormattingEnabled = true;
			this.cb_ControlStrip.Items.AddRange(new object[] {
			resources.GetString("cb_ControlStrip.Items"),
			resources.GetString("cb_ControlStrip.Items1"),
			resources.GetString("cb_ControlStrip.Items2")});
			resources.ApplyResources(this.cb_ControlStrip, "cb_ControlStrip");
			this.cb_ControlStrip.Name = "cb_ControlStrip";
			this.cb_ControlStrip.SelectedIndexChanged += new System.EventHandler(this.c_ShowBack_CheckedChanged);
			// 
			// cb_Pos_Strip
			// 
			resources.ApplyResources(this.cb_Pos_Strip, "cb_Pos_Strip");
			this.cb_Pos_Strip.FormattingEnabled = true;
			this.cb_Pos_Strip.Items.AddRange(new object[] {
			resources.GetString("cb_Pos_Strip.Items"),
			resources.GetString("cb_Pos_Strip.Items1"),
			resources.GetString("cb_Pos_Strip.Items2"),
			resources.GetString("cb_Pos_Strip.Items3")});
			this.cb_Pos_Strip.Name = "cb_Pos_Strip";
			this.cb_Pos_Strip.SelectedIndexChanged += new System.EventHandler(this.c_ShowBack_CheckedChanged);
			// 
			// g_Annotation
			// 
			resources.ApplyResources(this.g_Annotation, "g_Annotation");
			this.g_Annotation.Controls.Add(this.cb_TextBar);
			this.g_Annotation.Controls.Add(this.cb_Pos_TextBar);
			this.g_Annotation.Name = "g_Annotation";
			this.g_Annotation.TabStop = false;
			// 
			// cb_TextBar
			// 
			this.cb_TextBar.FormattingEnabled = true;
			this.cb_TextBar.Items.AddRange(new object[] {
			resources.GetString("cb_TextBar.Items"),
			resources.GetString("cb_TextBar.Items1"),
			resources.GetString("cb_TextBar.Items2")});
			resources.ApplyResources(this.cb_TextBar, "cb_TextBar");
			this.cb_TextBar.Name = "cb_TextBar";
			this.cb_TextBar.SelectedIndexChanged += new System.EventHandler(this.c_ShowBack_CheckedChanged);
			// 
			// cb_Pos_TextBar
			// 
			resources.ApplyResources(this.cb_Pos_TextBar, "cb_Pos_TextBar");
			this.cb_Pos_TextBar.FormattingEnabled = true;
			this.cb_Pos_TextBar.Items.AddRange(new object[] {
			resources.GetString("cb_Pos_TextBar.Items"),
			resources.GetString("cb_Pos_TextBar.Items1"),
			resources.GetString("cb_Pos_TextBar.Items2"),
			resources.GetString("cb_Pos_TextBar.Items3")});
			this.cb_Pos_TextBar.Name = "cb_Pos_TextBar";
			// 
			// g_Crop
			// 
			resources.ApplyResources(this.g_Crop, "g_Crop");
			this.g_Crop.Controls.Add(this.l_CropLength);
			this.g_Crop.Controls.Add(this.t_CropLength);
			this.g_Crop.Controls.Add(this.c_CenterCrop);
			this.g_Crop.Controls.Add(this.r_Crop2);
			this.g_Crop.Controls.Add(this.r_Crop1);
			this.g_Crop.Controls.Add(this.r_Crop0);
			this.g_Crop.Name = "g_Crop";
			this.g_Crop.TabStop = false;
			// 
			// l_CropLength
			// 
			resources.ApplyResources(this.l_CropLength, "l_CropLength");
			this.l_CropLength.Name = "l_CropLength";
			// 
			// t_CropLength
			// 
			resources.ApplyResources(this.t_CropLength, "t_CropLength");
			this.t_CropLength.Name = "t_CropLength";
			this.t_CropLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_CropLength_KeyDown);
			this.t_CropLength.Leave += new System.EventHandler(this.t_CropLength_Leave);
			this.t_CropLength.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// c_CenterCrop
			// 
			resources.ApplyResources(this.c_CenterCrop, "c_CenterCrop");
			this.c_CenterCrop.Name = "c_CenterCrop";
			this.c_CenterCrop.UseVisualStyleBackColor = true;
			this.c_CenterCrop.CheckedChanged += new System.EventHandler(this.c_CenterCrop_CheckedChanged);
			// 
			// r_Crop2
			// 
			resources.ApplyResources(this.r_Crop2, "r_Crop2");
			this.r_Crop2.Name = "r_Crop2";
			this.r_Crop2.UseVisualStyleBackColor = true;
			this.r_Crop2.CheckedChanged += new System.EventHandler(this.r_Crop0_CheckedChanged);
			// 
			// r_Crop1
			// 
			resources.ApplyResources(this.r_Crop1, "r_Crop1");
			this.r_Crop1.Name = "r_Crop1";
			this.r_Crop1.UseVisualStyleBackColor = true;
			this.r_Crop1.CheckedChanged += new System.EventHandler(this.r_Crop0_CheckedChanged);
			// 
			// r_Crop0
			// 
			resources.ApplyResources(this.r_Crop0, "r_Crop0");
			this.r_Crop0.Checked = true;
			this.r_Crop0.Name = "r_Crop0";
			this.r_Crop0.TabStop = true;
			this.r_Crop0.UseVisualStyleBackColor = true;
			this.r_Crop0.CheckedChanged += new System.EventHandler(this.r_Crop0_CheckedChanged);
			// 
			// g_Scheme
			// 
			resources.ApplyResources(this.g_Scheme, "g_Scheme");
			this.g_Scheme.Controls.Add(this.r_TwoUp);
			this.g_Scheme.Controls.Add(this.g_2up);
			this.g_Scheme.Controls.Add(this.r_OneUp);
			this.g_Scheme.Name = "g_Scheme";
			this.g_Scheme.TabStop = false;
			// 
			// r_TwoUp
			// 
			resources.ApplyResources(this.r_TwoUp, "r_TwoUp");
			this.r_TwoUp.Name = "r_TwoUp";
			this.r_TwoUp.UseVisualStyleBackColor = true;
			this.r_TwoUp.CheckedChanged += new System.EventHandler(this.r_TwoUp_CheckedChanged);
			// 
			// g_2up
			// 
			this.g_2up.Controls.Add(this.Btn_Setup);
			this.g_2up.Controls.Add(this.cb_2up);
			this.g_2up.Controls.Add(this.l_Gutter);
			this.g_2up.Controls.Add(this.t_Gutter);
			this.g_2up.Controls.Add(this.l_Unit2);
			resources.ApplyResources(this.g_2up, "g_2up");
			this.g_2up.Name = "g_2up";
			this.g_2up.TabStop = false;
			// 
			// Btn_Setup
			// 
			resources.ApplyResources(this.Btn_Setup, "Btn_Setup");
			this.Btn_Setup.Name = "Btn_Setup";
			this.Btn_Setup.UseVisualStyleBackColor = true;
			this.Btn_Setup.Click += new System.EventHandler(this.Btn_Setup_Click);
			// 
			// cb_2up
			// 
			this.cb_2up.FormattingEnabled = true;
			this.cb_2up.Items.AddRange(new object[] {
			resources.GetString("cb_2up.Items"),
			resources.GetString("cb_2up.Items1"),
			resources.GetString("cb_2up.Items2"),
			resources.GetString("cb_2up.Items3"),
			resources.GetString("cb_2up.Items4"),
			resources.GetString("cb_2up.Items5"),
			resources.GetString("cb_2up.Items6")});
			resources.ApplyResources(this.cb_2up, "cb_2up");
			this.cb_2up.Name = "cb_2up";
			this.cb_2up.SelectedIndexChanged += new System.EventHandler(this.cb_2up_SelectedIndexChanged);
			// 
			// l_Gutter
			// 
			resources.ApplyResources(this.l_Gutter, "l_Gutter");
			this.l_Gutter.Name = "l_Gutter";
			// 
			// t_Gutter
			// 
			resources.ApplyResources(this.t_Gutter, "t_Gutter");
			this.t_Gutter.Name = "t_Gutter";
			this.t_Gutter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_Gutter_KeyDown);
			this.t_Gutter.Leave += new System.EventHandler(this.t_Gutter_Leave);
			this.t_Gutter.Enter += new System.EventHandler(this.t_MediaSize_W_Enter);
			// 
			// l_Unit2
			// 
			resources.ApplyResources(this.l_Unit2, "l_Unit2");
			this.l_Unit2.Name = "l_Unit2";
			// 
			// r_OneUp
			// 
			resources.ApplyResources(this.r_OneUp, "r_OneUp");
			this.r_OneUp.Checked = true;
			this.r_OneUp.Name = "r_OneUp";
			this.r_OneUp.TabStop = true;
			this.r_OneUp.UseVisualStyleBackColor = true;
			this.r_OneUp.CheckedChanged += new System.EventHandler(this.r_OneUp_CheckedChanged);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.l_PfName);
			this.panel1.Controls.Add(this.l_DoubleSided);
			this.panel1.Controls.Add(this.PanelPrev);
			this.panel1.Controls.Add(this.c_ShowBack);
			this.panel1.Name = "panel1";
			this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
			// 
			// l_PfName
			// 
			resources.ApplyResources(this.l_PfName, "l_PfName");
			this.l_PfName.Name = "l_PfName";
			// 
			// l_DoubleSided
			// 
			resources.ApplyResources(this.l_DoubleSided, "l_DoubleSided");
			this.l_DoubleSided.Name = "l_DoubleSided";
			// 
			// PanelPrev
			// 
			this.PanelPrev.BackColor = System.Drawing.SystemColors.Window;
			this.PanelPrev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.PanelPrev, "PanelPrev");
			this.PanelPrev.Name = "PanelPrev";
			this.PanelPrev.DoubleClick += new System.EventHandler(this.PanelPrev_DoubleClick);
			this.PanelPrev.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelPrev_Paint);
			// 
			// c_ShowBack
			// 
			resources.ApplyResources(this.c_ShowBack, "c_ShowBack");
			this.c_ShowBack.Name = "c_ShowBack";
			this.c_ShowBack.UseVisualStyleBackColor = true;
			this.c_ShowBack.CheckedChanged += new System.EventHandler(this.c_ShowBack_CheckedChanged);
			// 
			// btn_Read
			// 
			resources.ApplyResources(this.btn_Read, "btn_Read");
			this.btn_Read.Name = "btn_Read";
			this.btn_Read.UseVisualStyleBackColor = true;
			this.btn_Read.Click += new System.EventHandler(this.btn_Read_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.preferenceToolStripMenuItem,
			this.helpToolStripMenuItem});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openToolStripMenuItem,
			this.saveToolStripMenuItem,
			this.quitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
			this.openToolStripMenuItem.Click += new System.EventHandler(this.btn_Read_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// quitToolStripMenuItem
			// 
			this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
			resources.ApplyResources(this.quitToolStripMenuItem, "quitToolStripMenuItem");
			this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
			// 
			// preferenceToolStripMenuItem
			// 
			this.preferenceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.selectRIPToolStripMenuItem,
			this.enterPasswordToolStripMenuItem});
			this.preferenceToolStripMenuItem.Name = "preferenceToolStripMenuItem";
			resources.ApplyResources(this.preferenceToolStripMenuItem, "preferenceToolStripMenuItem");
			// 
			// selectRIPToolStripMenuItem
			// 
			this.selectRIPToolStripMenuItem.Name = "selectRIPToolStripMenuItem";
			resources.ApplyResources(this.selectRIPToolStripMenuItem, "selectRIPToolStripMenuItem");
			this.selectRIPToolStripMenuItem.Click += new System.EventHandler(this.selectRIPToolStripMenuItem_Click);
			// 
			// enterPasswordToolStripMenuItem
			// 
			this.enterPasswordToolStripMenuItem.Name = "enterPasswordToolStripMenuItem";
			resources.ApplyResources(this.enterPasswordToolStripMenuItem, "enterPasswordToolStripMenuItem");
			this.enterPasswordToolStripMenuItem.Click += new System.EventHandler(this.enterPasswordToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutPlateLayoutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// aboutPlateLayoutToolStripMenuItem
			// 
			this.aboutPlateLayoutToolStripMenuItem.Name = "aboutPlateLayoutToolStripMenuItem";
			resources.ApplyResources(this.aboutPlateLayoutToolStripMenuItem, "aboutPlateLayoutToolStripMenuItem");
			this.aboutPlateLayoutToolStripMenuItem.Click += new System.EventHandler(this.aboutPlateLayoutToolStripMenuItem_Click);
			// 
			// btn_Save_As
			// 
			this.btn_Save_As.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.btn_Save_As, "btn_Save_As");
			this.btn_Save_As.Name = "btn_Save_As";
			this.btn_Save_As.UseVisualStyleBackColor = true;
			this.btn_Save_As.Click += new System.EventHandler(this.btn_SaveAs_Click);
			// 
			// l_OutSize
			// 
			resources.ApplyResources(this.l_OutSize, "l_OutSize");
			this.l_OutSize.Name = "l_OutSize";
			// 
			// cb_OutSize
			// 
			resources.ApplyResources(this.cb_OutSize, "cb_OutSize");
			this.cb_OutSize.FormattingEnabled = true;
			this.cb_OutSize.Items.AddRange(new object[] {
			resources.GetString("cb_OutSize.Items"),
			resources.GetString("cb_OutSize.Items1"),
			resources.GetString("cb_OutSize.Items2")});
			this.cb_OutSize.Name = "cb_OutSize";
			// 
			// g_PageRotate
			// 
			this.g_PageRotate.Controls.Add(this.r_Auto);
			this.g_PageRotate.Controls.Add(this.r_270deg);
			this.g_PageRotate.Controls.Add(this.r_180deg);
			this.g_PageRotate.Controls.Add(this.r_90deg);
			this.g_PageRotate.Controls.Add(this.r_0deg);
			resources.ApplyResources(this.g_PageRotate, "g_PageRotate");
			this.g_PageRotate.Name = "g_PageRotate";
			this.g_PageRotate.TabStop = false;
			// 
			// r_Auto
			// 
			resources.ApplyResources(this.r_Auto, "r_Auto");
			this.r_Auto.Name = "r_Auto";
			this.r_Auto.UseVisualStyleBackColor = true;
			this.r_Auto.CheckedChanged += new System.EventHandler(this.r_0deg_CheckedChanged);
			// 
			// r_270deg
			// 
			resources.ApplyResources(this.r_270deg, "r_270deg");
			this.r_270deg.Name = "r_270deg";
			this.r_270deg.UseVisualStyleBackColor = true;
			this.r_270deg.CheckedChanged += new System.EventHandler(this.r_0deg_CheckedChanged);
			// 
			// r_180deg
			// 
			resources.ApplyResources(this.r_180deg, "r_180deg");
			this.r_180deg.Name = "r_180deg";
			this.r_180deg.UseVisualStyleBackColor = true;
			this.r_180deg.CheckedChanged += new System.EventHandler(this.r_0deg_CheckedChanged);
			// 
			// r_90deg
			// 
			resources.ApplyResources(this.r_90deg, "r_90deg");
			this.r_90deg.Name = "r_90deg";
			this.r_90deg.UseVisualStyleBackColor = true;
			this.r_90deg.CheckedChanged += new System.EventHandler(this.r_0deg_CheckedChanged);
			// 
			// r_0deg
			// 
			resources.ApplyResources(this.r_0deg, "r_0deg");
			this.r_0deg.Checked = true;
			this.r_0deg.Name = "r_0deg";
			this.r_0deg.TabStop = true;
			this.r_0deg.UseVisualStyleBackColor = true;
			this.r_0deg.CheckedChanged += new System.EventHandler(this.r_0deg_CheckedChanged);
			// 
			// btn_Save
			// 
			this.btn_Save.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.btn_Save, "btn_Save");
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.UseVisualStyleBackColor = true;
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.g_PageRotate);
			this.Controls.Add(this.l_OutSize);
			this.Controls.Add(this.cb_OutSize);
			this.Controls.Add(this.g_Strip);
			this.Controls.Add(this.g_Annotation);
			this.Controls.Add(this.g_PagePosition);
			this.Controls.Add(this.g_Crop);
			this.Controls.Add(this.g_Scheme);
			this.Controls.Add(this.g_PaperSize);
			this.Controls.Add(this.gb_Device);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.btn_Save_As);
			this.Controls.Add(this.btn_Read);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.gb_Device.ResumeLayout(false);
			this.gb_Device.PerformLayout();
			this.g_MediaSize.ResumeLayout(false);
			this.g_MediaSize.PerformLayout();
			this.g_DeviceMargin.ResumeLayout(false);
			this.g_DeviceMargin.PerformLayout();
			this.g_PagePosition.ResumeLayout(false);
			this.g_PagePosition.PerformLayout();
			this.tc_Pos.ResumeLayout(false);
			this.tabP_Front.ResumeLayout(false);
			this.tabP_Front.PerformLayout();
			this.tabP_Back.ResumeLayout(false);
			this.tabP_Back.PerformLayout();
			this.panel_Back.ResumeLayout(false);
			this.panel_Back.PerformLayout();
			this.g_PaperSize.ResumeLayout(false);
			this.g_PaperSize.PerformLayout();
			this.g_Strip.ResumeLayout(false);
			this.g_Annotation.ResumeLayout(false);
			this.g_Crop.ResumeLayout(false);
			this.g_Crop.PerformLayout();
			this.g_Scheme.ResumeLayout(false);
			this.g_Scheme.PerformLayout();
			this.g_2up.ResumeLayout(false);
			this.g_2up.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.g_PageRotate.ResumeLayout(false);
			this.g_PageRotate.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.GroupBox gb_Device;
		private System.Windows.Forms.ComboBox cb_MediaType;
		private System.Windows.Forms.Button btn_RegPlate;
		private System.Windows.Forms.Label l_MediaSize_H;
		private System.Windows.Forms.Label l_MediaSize_W;
		private System.Windows.Forms.TextBox t_MediaSize_H;
		private System.Windows.Forms.TextBox t_MediaSize_W;
		private System.Windows.Forms.GroupBox g_PaperSize;
		private System.Windows.Forms.Button btn_RegPage;
		private System.Windows.Forms.Label l_PageSize_H;
		private System.Windows.Forms.Label l_PageSize_W;
		private System.Windows.Forms.TextBox t_PageSize_H;
		private System.Windows.Forms.TextBox t_PageSize_W;
		private System.Windows.Forms.ComboBox cb_PageSize;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel PanelPrev;
		private System.Windows.Forms.CheckBox c_DoubleSide;
		private System.Windows.Forms.Button btn_Read;
		private System.Windows.Forms.ComboBox cb_Device;
		private System.Windows.Forms.Label l_OutputDevice;
		private System.Windows.Forms.Label l_MediaSize;
		private System.Windows.Forms.CheckBox c_ClipToEffect;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem preferenceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem enterPasswordToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.Button Btn_Setup;
		private System.Windows.Forms.ToolStripMenuItem selectRIPToolStripMenuItem;
		private System.Windows.Forms.Button btn_Save_As;
		private System.Windows.Forms.GroupBox g_Crop;
		private System.Windows.Forms.RadioButton r_Crop2;
		private System.Windows.Forms.RadioButton r_Crop1;
		private System.Windows.Forms.RadioButton r_Crop0;
		private System.Windows.Forms.GroupBox g_Scheme;
		private System.Windows.Forms.RadioButton r_OneUp;
		private System.Windows.Forms.GroupBox g_MediaSize;
		private System.Windows.Forms.GroupBox g_DeviceMargin;
		private System.Windows.Forms.Label l_DMargin_T;
		private System.Windows.Forms.TextBox t_DMargin_T;
		private System.Windows.Forms.Label l_DMargin_R;
		private System.Windows.Forms.TextBox t_DMargin_R;
		private System.Windows.Forms.Label l_DMargin_L;
		private System.Windows.Forms.TextBox t_DMargin_L;
		private System.Windows.Forms.Label l_DMargin_B;
		private System.Windows.Forms.TextBox t_DMargin_B;
		private System.Windows.Forms.GroupBox g_PagePosition;
		private System.Windows.Forms.Label l_GridHrizon;
		private System.Windows.Forms.Label l_GridVert;
		private System.Windows.Forms.RadioButton r_TwoUp;
		private System.Windows.Forms.GroupBox g_Annotation;
		private System.Windows.Forms.ComboBox cb_Pos_TextBar;
		private System.Windows.Forms.ComboBox cb_ControlStrip;
		private System.Windows.Forms.ComboBox cb_Pos_Strip;
		private System.Windows.Forms.GroupBox g_Strip;
		private System.Windows.Forms.ComboBox cb_TextBar;
		private System.Windows.Forms.ComboBox cb_2up;
		private System.Windows.Forms.GroupBox g_2up;
		public System.Windows.Forms.Label l_Gutter;
		private System.Windows.Forms.TextBox t_Gutter;
		private System.Windows.Forms.Label l_Unit2;
		private System.Windows.Forms.CheckBox c_ShowBack;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutPlateLayoutToolStripMenuItem;
		private System.Windows.Forms.Label l_OutSize;
		private System.Windows.Forms.ComboBox cb_OutSize;
		private System.Windows.Forms.Label l_Unit4;
		private System.Windows.Forms.Label l_Unit3;
		private System.Windows.Forms.Label l_DoubleSided;
		private System.Windows.Forms.GroupBox g_PageRotate;
		private System.Windows.Forms.RadioButton r_0deg;
		private System.Windows.Forms.RadioButton r_270deg;
		private System.Windows.Forms.RadioButton r_180deg;
		private System.Windows.Forms.RadioButton r_90deg;
		private System.Windows.Forms.RadioButton r_Auto;
		private System.Windows.Forms.Label l_PfName;
		private System.Windows.Forms.TabControl tc_Pos;
		private System.Windows.Forms.TabPage tabP_Front;
		private System.Windows.Forms.ComboBox cB_PosVer_F;
		private System.Windows.Forms.ComboBox cB_PosHor_F;
		private System.Windows.Forms.TextBox t_MarginHor_F;
		private System.Windows.Forms.TextBox t_MarginVer_F;
		private System.Windows.Forms.TabPage tabP_Back;
		private System.Windows.Forms.Panel panel_Back;
		private System.Windows.Forms.ComboBox cB_PosVer_B;
		private System.Windows.Forms.ComboBox cB_PosHor_B;
		private System.Windows.Forms.TextBox t_MarginVer_B;
		private System.Windows.Forms.TextBox t_MarginHor_B;
		private System.Windows.Forms.CheckBox c_TurnOn;
		private System.Windows.Forms.CheckBox c_CenterCrop;
		private System.Windows.Forms.Button btn_Save;
		public System.Windows.Forms.Label l_CropLength;
		private System.Windows.Forms.TextBox t_CropLength;
	}
}
