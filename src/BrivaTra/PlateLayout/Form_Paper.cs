/*
 * Edits named paper sizes, each a name, width and height. Init loads rows from a field-by-entry
 * array up to the first null name. OK transposes the list back into pName, sets NN to its count,
 * and flags through Added and Changed whether any size was added or any edit made.
 */
namespace PlateLayout
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public partial class Form_Paper : Form
	{
		public bool Changed;
		public bool Added;
		public int NN;
		public string[,] pName;
		List<string[]> Sizes = new List<string[]>();
		/// <summary>
		/// Added sizes are appended, so they are the last nAdded entries: with 5 loaded and 2
		/// added, deleting index 5 or 6 drops nAdded to 1.
		/// </summary>
		int nAdded;
		bool edited;

		public Form_Paper()
		{
			InitializeComponent();
		}

		public void Init(string[,] PageName, string W, string H)
		{
			for(int i = 0; i < PageName.GetLength(1) && PageName[0, i] != null; i++)
				AddSize(PageName[0, i], PageName[1, i], PageName[2, i]);
			t_W.Text = W;
			t_H.Text = H;
		}

		void AddSize(string name, string w, string h)
		{
			Sizes.Add(new string[] {name, w, h});
			lb_Size.Items.Add(name + "  " + w + " x " + h);
		}

		void btn_Add_Click(object sender, EventArgs e)
		{
			double w, h;
			string name = t_Name.Text.Trim();
			if(name == "" || !double.TryParse(t_W.Text, out w) || !double.TryParse(t_H.Text, out h) || w <= 0 || h <= 0) return;
			AddSize(name, t_W.Text.Trim(), t_H.Text.Trim());
			nAdded++;
			edited = true;
		}

		void btn_Del_Click(object sender, EventArgs e)
		{
			int i = lb_Size.SelectedIndex;
			if(i < 0) return;
			if(i >= Sizes.Count - nAdded) nAdded--;
			Sizes.RemoveAt(i);
			lb_Size.Items.RemoveAt(i);
			edited = true;
		}

		void btn_OK_Click(object sender, EventArgs e)
		{
			NN = Sizes.Count;
			pName = new string[3, NN];
			for(int i = 0; i < NN; i++)
				for(int j = 0; j < 3; j++) pName[j, i] = Sizes[i][j];
			Added = nAdded > 0;
			Changed = edited;
			Close();
		}
	}
}
