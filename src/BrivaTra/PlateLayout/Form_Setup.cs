/*
 * Shows and edits a creep text and a NotDiv choice, filled in on Load and written back with
 * Selected on OK.
 */
namespace PlateLayout
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class Form_Setup : Form
	{
		public string Creep;
		public int NotDiv;
		public bool Selected;

		public Form_Setup()
		{
			InitializeComponent();
		}

		public void SetupLoc(Point loc)
		{
			StartPosition = FormStartPosition.Manual;
			Location = loc;
		}

		void Form_Setup_Load(object sender, EventArgs e)
		{
			t_Creep.Text = Creep;
			t_Creep.Enabled = Creep != "";
			if(NotDiv == 0) r_InsertAtEnd.Checked = true;
			else if(NotDiv == 1) r_InsertBeforeEnd.Checked = true;
			else r_Abort.Checked = true;
		}

		void btn_OK_Click(object sender, EventArgs e)
		{
			Creep = t_Creep.Text;
			// NotDiv codes are 0 for insert at end, 1 for insert before end and 2 for abort; Load
			// also shows abort for any other value.
			NotDiv = 2;
			if(r_InsertAtEnd.Checked) NotDiv = 0;
			if(r_InsertBeforeEnd.Checked) NotDiv = 1;
			Selected = true;
			Close();
		}
	}
}
