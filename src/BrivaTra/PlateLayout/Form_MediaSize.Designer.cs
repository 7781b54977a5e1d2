namespace PlateLayout
{
	partial class Form_MediaSize
	{
		private void InitializeComponent()
		{
			this.lb_Media = new System.Windows.Forms.ListBox();
			this.l_Size = new System.Windows.Forms.Label();
			this.l_Current = new System.Windows.Forms.Label();
			this.l_Name = new System.Windows.Forms.Label();
			this.t_Name = new System.Windows.Forms.TextBox();
			this.btn_Add = new System.Windows.Forms.Button();
			this.btn_Del = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lb_Media
			// 
			this.lb_Media.Location = new System.Drawing.Point(12, 12);
			this.lb_Media.Name = "lb_Media";
			this.lb_Media.Size = new System.Drawing.Size(240, 160);
			// 
			// l_Size
			// 
			this.l_Size.AutoSize = true;
			this.l_Size.Location = new System.Drawing.Point(265, 15);
			this.l_Size.Name = "l_Size";
			this.l_Size.Text = "Current size";
			// 
			// l_Current
			// 
			this.l_Current.AutoSize = true;
			this.l_Current.Location = new System.Drawing.Point(265, 35);
			this.l_Current.Name = "l_Current";
			// 
			// l_Name
			// 
			this.l_Name.AutoSize = true;
			this.l_Name.Location = new System.Drawing.Point(265, 61);
			this.l_Name.Name = "l_Name";
			this.l_Name.Text = "Name";
			// 
			// t_Name
			// 
			this.t_Name.Location = new System.Drawing.Point(310, 58);
			this.t_Name.Name = "t_Name";
			this.t_Name.Size = new System.Drawing.Size(100, 20);
			// 
			// btn_Add
			// 
			this.btn_Add.Location = new System.Drawing.Point(265, 90);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.Size = new System.Drawing.Size(70, 23);
			this.btn_Add.Text = "Register";
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
			// 
			// btn_Del
			// 
			this.btn_Del.Location = new System.Drawing.Point(340, 90);
			this.btn_Del.Name = "btn_Del";
			this.btn_Del.Size = new System.Drawing.Size(70, 23);
			this.btn_Del.Text = "Delete";
			this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(254, 180);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(335, 180);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.Text = "Cancel";
			// 
			// Form_MediaSize
			// 
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(422, 215);
			this.Controls.Add(this.lb_Media);
			this.Controls.Add(this.l_Size);
			this.Controls.Add(this.l_Current);
			this.Controls.Add(this.l_Name);
			this.Controls.Add(this.t_Name);
			this.Controls.Add(this.btn_Add);
			this.Controls.Add(this.btn_Del);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_MediaSize";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Media sizes";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListBox lb_Media;
		private System.Windows.Forms.Label l_Size;
		private System.Windows.Forms.Label l_Current;
		private System.Windows.Forms.Label l_Name;
		private System.Windows.Forms.TextBox t_Name;
		private System.Windows.Forms.Button btn_Add;
		private System.Windows.Forms.Button btn_Del;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
	}
}
