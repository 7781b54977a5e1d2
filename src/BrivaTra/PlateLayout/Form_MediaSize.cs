/*
 * Edits a list of media entries held as tab-joined strings. Init takes entry 0 of a field-by-entry
 * array as the current media and lists the rest up to the first null name. OK puts the current
 * entry back at index 0, copies the list into mName and sets Selected.
 */
namespace PlateLayout
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public partial class Form_MediaSize : Form
	{
		public bool Selected;
		public string[] mName;
		string Current;
		string[] Info;
		/// <summary>
		/// Kept index-for-index with lb_Media, so Delete can use the list box index on both.
		/// </summary>
		List<string> Media = new List<string>();

		public Form_MediaSize()
		{
			InitializeComponent();
		}

		public void Init(string[,] MediaInfo, string[] INFO)
		{
			Current = Row(MediaInfo, 0);
			for(int i = 1; i < MediaInfo.GetLength(1) && MediaInfo[0, i] != null; i++) AddMedia(Row(MediaInfo, i));
			Info = INFO;
			l_Current.Text = INFO[0] + " x " + INFO[1] + " mm";
		}

		string Row(string[,] MediaInfo, int i)
		{
			string line = MediaInfo[0, i];
			for(int j = 1; j < 7; j++) line += "\t" + MediaInfo[j, i];
			return line;
		}

		void AddMedia(string line)
		{
			Media.Add(line);
			lb_Media.Items.Add(line.Replace("\t", "  "));
		}

		void btn_Add_Click(object sender, EventArgs e)
		{
			string name = t_Name.Text.Trim();
			if(name == "") return;
			foreach(string line in Media) if(line.Split('\t')[0] == name) return;
			AddMedia(name + "\t" + String.Join("\t", Info));
		}

		void btn_Del_Click(object sender, EventArgs e)
		{
			int i = lb_Media.SelectedIndex;
			if(i < 0) return;
			Media.RemoveAt(i);
			lb_Media.Items.RemoveAt(i);
		}

		void btn_OK_Click(object sender, EventArgs e)
		{
			Media.Insert(0, Current);
			mName = Media.ToArray();
			Selected = true;
			Close();
		}
	}
}
