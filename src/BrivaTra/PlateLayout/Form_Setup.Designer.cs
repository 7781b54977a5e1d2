namespace PlateLayout
{
	partial class Form_Setup
	{
		private void InitializeComponent()
		{
			this.l_Creep = new System.Windows.Forms.Label();
			this.t_Creep = new System.Windows.Forms.TextBox();
			this.g_NotDiv = new System.Windows.Forms.GroupBox();
			this.r_InsertAtEnd = new System.Windows.Forms.RadioButton();
			this.r_InsertBeforeEnd = new System.Windows.Forms.RadioButton();
			this.r_Abort = new System.Windows.Forms.RadioButton();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.g_NotDiv.SuspendLayout();
			this.SuspendLayout();
			// 
			// l_Creep
			// 
			this.l_Creep.AutoSize = true;
			this.l_Creep.Location = new System.Drawing.Point(12, 15);
			this.l_Creep.Name = "l_Creep";
			this.l_Creep.Text = "Creep (mm)";
			// 
			// t_Creep
			// 
			this.t_Creep.Location = new System.Drawing.Point(100, 12);
			this.t_Creep.Name = "t_Creep";
			this.t_Creep.Size = new System.Drawing.Size(60, 20);
			// 
			// g_NotDiv
			// 
			this.g_NotDiv.Controls.Add(this.r_InsertAtEnd);
			this.g_NotDiv.Controls.Add(this.r_InsertBeforeEnd);
			this.g_NotDiv.Controls.Add(this.r_Abort);
			this.g_NotDiv.Location = new System.Drawing.Point(12, 45);
			this.g_NotDiv.Name = "g_NotDiv";
			this.g_NotDiv.Size = new System.Drawing.Size(300, 100);
			this.g_NotDiv.Text = "When the pages do not fill the sheets";
			// 
			// r_InsertAtEnd
			// 
			this.r_InsertAtEnd.AutoSize = true;
			this.r_InsertAtEnd.Location = new System.Drawing.Point(10, 20);
			this.r_InsertAtEnd.Name = "r_InsertAtEnd";
			this.r_InsertAtEnd.Text = "Insert blank pages at the end";
			// 
			// r_InsertBeforeEnd
			// 
			this.r_InsertBeforeEnd.AutoSize = true;
			this.r_InsertBeforeEnd.Location = new System.Drawing.Point(10, 45);
			this.r_InsertBeforeEnd.Name = "r_InsertBeforeEnd";
			this.r_InsertBeforeEnd.Text = "Insert blank pages before the last page";
			// 
			// r_Abort
			// 
			this.r_Abort.AutoSize = true;
			this.r_Abort.Location = new System.Drawing.Point(10, 70);
			this.r_Abort.Name = "r_Abort";
			this.r_Abort.Text = "Abort the job";
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(156, 155);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(237, 155);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.Text = "Cancel";
			// 
			// Form_Setup
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(324, 190);
			this.Controls.Add(this.l_Creep);
			this.Controls.Add(this.t_Creep);
			this.Controls.Add(this.g_NotDiv);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Setup";
			this.Text = "Binding setup";
			this.Load += new System.EventHandler(this.Form_Setup_Load);
			this.g_NotDiv.ResumeLayout(false);
			this.g_NotDiv.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label l_Creep;
		private System.Windows.Forms.TextBox t_Creep;
		private System.Windows.Forms.GroupBox g_NotDiv;
		private System.Windows.Forms.RadioButton r_InsertAtEnd;
		private System.Windows.Forms.RadioButton r_InsertBeforeEnd;
		private System.Windows.Forms.RadioButton r_Abort;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
	}
}
