namespace PlateLayout
{
	partial class Form_Pagefeature
	{
		private void InitializeComponent()
		{
			this.lv_PF = new System.Windows.Forms.ListView();
			this.ch_File = new System.Windows.Forms.ColumnHeader();
			this.ch_Name = new System.Windows.Forms.ColumnHeader();
			this.ch_Media = new System.Windows.Forms.ColumnHeader();
			this.ch_Note = new System.Windows.Forms.ColumnHeader();
			this.ch_PageSetups = new System.Windows.Forms.ColumnHeader();
			this.l_Del = new System.Windows.Forms.Label();
			this.l_Name = new System.Windows.Forms.Label();
			this.t_Name = new System.Windows.Forms.TextBox();
			this.l_Note = new System.Windows.Forms.Label();
			this.t_Note = new System.Windows.Forms.TextBox();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lv_PF
			// 
			this.lv_PF.CheckBoxes = true;
			this.lv_PF.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ch_File,
			this.ch_Name,
			this.ch_Media,
			this.ch_Note,
			this.ch_PageSetups});
			this.lv_PF.FullRowSelect = true;
			this.lv_PF.HideSelection = false;
			this.lv_PF.Location = new System.Drawing.Point(12, 12);
			this.lv_PF.MultiSelect = false;
			this.lv_PF.Name = "lv_PF";
			this.lv_PF.Size = new System.Drawing.Size(560, 220);
			this.lv_PF.View = System.Windows.Forms.View.Details;
			this.lv_PF.SelectedIndexChanged += new System.EventHandler(this.lv_PF_SelectedIndexChanged);
			// 
			// ch_File .. ch_PageSetups
			// 
			this.ch_File.Text = "File";
			this.ch_File.Width = 110;
			this.ch_Name.Text = "Name";
			this.ch_Name.Width = 130;
			this.ch_Media.Text = "Media";
			this.ch_Media.Width = 80;
			this.ch_Note.Text = "Note";
			this.ch_Note.Width = 110;
			this.ch_PageSetups.Text = "Page setups";
			this.ch_PageSetups.Width = 120;
			// 
			// l_Del
			// 
			this.l_Del.AutoSize = true;
			this.l_Del.Location = new System.Drawing.Point(12, 238);
			this.l_Del.Name = "l_Del";
			this.l_Del.Text = "Checked entries are deleted.";
			// 
			// l_Name
			// 
			this.l_Name.AutoSize = true;
			this.l_Name.Location = new System.Drawing.Point(12, 265);
			this.l_Name.Name = "l_Name";
			this.l_Name.Text = "File name";
			// 
			// t_Name
			// 
			this.t_Name.Location = new System.Drawing.Point(80, 262);
			this.t_Name.Name = "t_Name";
			this.t_Name.Size = new System.Drawing.Size(160, 20);
			// 
			// l_Note
			// 
			this.l_Note.AutoSize = true;
			this.l_Note.Location = new System.Drawing.Point(255, 265);
			this.l_Note.Name = "l_Note";
			this.l_Note.Text = "Note";
			// 
			// t_Note
			// 
			this.t_Note.Location = new System.Drawing.Point(295, 262);
			this.t_Note.Name = "t_Note";
			this.t_Note.Size = new System.Drawing.Size(277, 20);
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(416, 295);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(497, 295);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.Text = "Cancel";
			// 
			// Form_Pagefeature
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(584, 330);
			this.Controls.Add(this.lv_PF);
			this.Controls.Add(this.l_Del);
			this.Controls.Add(this.l_Name);
			this.Controls.Add(this.t_Name);
			this.Controls.Add(this.l_Note);
			this.Controls.Add(this.t_Note);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Pagefeature";
			this.Text = "Save as page feature";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListView lv_PF;
		private System.Windows.Forms.ColumnHeader ch_File;
		private System.Windows.Forms.ColumnHeader ch_Name;
		private System.Windows.Forms.ColumnHeader ch_Media;
		private System.Windows.Forms.ColumnHeader ch_Note;
		private System.Windows.Forms.ColumnHeader ch_PageSetups;
		private System.Windows.Forms.Label l_Del;
		private System.Windows.Forms.Label l_Name;
		private System.Windows.Forms.TextBox t_Name;
		private System.Windows.Forms.Label l_Note;
		private System.Windows.Forms.TextBox t_Note;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
	}
}
