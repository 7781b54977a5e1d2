namespace PlateLayout
{
	partial class Form_Paper
	{
		private void InitializeComponent()
		{
			this.lb_Size = new System.Windows.Forms.ListBox();
			this.l_Name = new System.Windows.Forms.Label();
			this.t_Name = new System.Windows.Forms.TextBox();
			this.l_W = new System.Windows.Forms.Label();
			this.t_W = new System.Windows.Forms.TextBox();
			this.l_H = new System.Windows.Forms.Label();
			this.t_H = new System.Windows.Forms.TextBox();
			this.btn_Add = new System.Windows.Forms.Button();
			this.btn_Del = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lb_Size
			// 
			this.lb_Size.Location = new System.Drawing.Point(12, 12);
			this.lb_Size.Name = "lb_Size";
			this.lb_Size.Size = new System.Drawing.Size(200, 160);
			// 
			// l_Name
			// 
			this.l_Name.AutoSize = true;
			this.l_Name.Location = new System.Drawing.Point(225, 15);
			this.l_Name.Name = "l_Name";
			this.l_Name.Text = "Name";
			// 
			// t_Name
			// 
			this.t_Name.Location = new System.Drawing.Point(290, 12);
			this.t_Name.Name = "t_Name";
			this.t_Name.Size = new System.Drawing.Size(100, 20);
			// 
			// l_W
			// 
			this.l_W.AutoSize = true;
			this.l_W.Location = new System.Drawing.Point(225, 41);
			this.l_W.Name = "l_W";
			this.l_W.Text = "W (mm)";
			// 
			// t_W
			// 
			this.t_W.Location = new System.Drawing.Point(290, 38);
			this.t_W.Name = "t_W";
			this.t_W.Size = new System.Drawing.Size(60, 20);
			// 
			// l_H
			// 
			this.l_H.AutoSize = true;
			this.l_H.Location = new System.Drawing.Point(225, 67);
			this.l_H.Name = "l_H";
			this.l_H.Text = "H (mm)";
			// 
			// t_H
			// 
			this.t_H.Location = new System.Drawing.Point(290, 64);
			this.t_H.Name = "t_H";
			this.t_H.Size = new System.Drawing.Size(60, 20);
			// 
			// btn_Add
			// 
			this.btn_Add.Location = new System.Drawing.Point(225, 95);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.Size = new System.Drawing.Size(75, 23);
			this.btn_Add.Text = "Add";
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
			// 
			// btn_Del
			// 
			this.btn_Del.Location = new System.Drawing.Point(306, 95);
			this.btn_Del.Name = "btn_Del";
			this.btn_Del.Size = new System.Drawing.Size(75, 23);
			this.btn_Del.Text = "Delete";
			this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(234, 180);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(315, 180);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.Text = "Cancel";
			// 
			// Form_Paper
			// 
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(402, 215);
			this.Controls.Add(this.lb_Size);
			this.Controls.Add(this.l_Name);
			this.Controls.Add(this.t_Name);
			this.Controls.Add(this.l_W);
			this.Controls.Add(this.t_W);
			this.Controls.Add(this.l_H);
			this.Controls.Add(this.t_H);
			this.Controls.Add(this.btn_Add);
			this.Controls.Add(this.btn_Del);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Paper";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Page sizes";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListBox lb_Size;
		private System.Windows.Forms.Label l_Name;
		private System.Windows.Forms.TextBox t_Name;
		private System.Windows.Forms.Label l_W;
		private System.Windows.Forms.TextBox t_W;
		private System.Windows.Forms.Label l_H;
		private System.Windows.Forms.TextBox t_H;
		private System.Windows.Forms.Button btn_Add;
		private System.Windows.Forms.Button btn_Del;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
	}
}
