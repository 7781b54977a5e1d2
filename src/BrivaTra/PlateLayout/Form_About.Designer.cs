namespace PlateLayout
{
	partial class Form_About
	{
		private void InitializeComponent()
		{
			this.l_Name = new System.Windows.Forms.Label();
			this.l_Version = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// l_Name
			// 
			this.l_Name.AutoSize = true;
			this.l_Name.Location = new System.Drawing.Point(20, 20);
			this.l_Name.Name = "l_Name";
			this.l_Name.Text = "PlateLayout";
			// 
			// l_Version
			// 
			this.l_Version.AutoSize = true;
			this.l_Version.Location = new System.Drawing.Point(20, 45);
			this.l_Version.Name = "l_Version";
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(145, 80);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.Text = "OK";
			// 
			// Form_About
			// 
			this.AcceptButton = this.btn_OK;
			this.ClientSize = new System.Drawing.Size(240, 115);
			this.Controls.Add(this.l_Name);
			this.Controls.Add(this.l_Version);
			this.Controls.Add(this.btn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_About";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About PlateLayout";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label l_Name;
		private System.Windows.Forms.Label l_Version;
		private System.Windows.Forms.Button btn_OK;
	}
}
