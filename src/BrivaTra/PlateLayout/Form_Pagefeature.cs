/*
 * Lists page feature entries in a checkable list and, on OK, edits the caller's PFeatures and
 * PSetUps lists in place, either to pick one to open or to name one to save. The caller fills
 * these lists, RipPath, Scheme and Media, then calls Init or InitForRead before showing the form.
 * Each PFeatures entry holds tab-separated fields (file, scheme, media, note), and PSetUps holds
 * that entry's setups text at the same index. Results return in pName, Comment, Added, DelList and
 * Selected.
 */
namespace PlateLayout
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public partial class Form_Pagefeature : Form
	{
		public string RipPath;
		public List<string> PFeatures;
		public List<string> PSetUps;
		public string Scheme;
		public string Media;
		public bool Selected;
		public bool Added;
		public string pName = "";
		public string Comment;
		public List<string> DelList = new List<string>();
		bool ForRead;

		public Form_Pagefeature()
		{
			InitializeComponent();
		}

		public void SetupLoc(Point loc)
		{
			StartPosition = FormStartPosition.Manual;
			Location = loc;
		}

		public void Init()
		{
			ShowList();
		}

		public void InitForRead()
		{
			ForRead = true;
			Text = "Open page feature";
			l_Name.Visible = t_Name.Visible = l_Note.Visible = t_Note.Visible = false;
			ShowList();
		}

		void ShowList()
		{
			for(int i = 0; i < PFeatures.Count; i++)
			{
				// The padding always yields at least four fields, so a bare "Flyer" splits to
				// {"Flyer", "", "", ""} instead of leaving f[3] out of range.
				string[] f = (PFeatures[i] + "\t\t\t").Split('\t');
				lv_PF.Items.Add(new ListViewItem(new string[] {f[0], f[1], f[2], f[3], PSetUps[i]}));
			}
		}

		void lv_PF_SelectedIndexChanged(object sender, EventArgs e)
		{
			// In read mode the name and note boxes are hidden, so a click only matters at OK.
			if(ForRead || lv_PF.SelectedItems.Count == 0) return;
			t_Name.Text = lv_PF.SelectedItems[0].Text;
			t_Note.Text = lv_PF.SelectedItems[0].SubItems[3].Text;
		}

		void btn_OK_Click(object sender, EventArgs e)
		{
			DelList.Clear();
			foreach(ListViewItem item in lv_PF.CheckedItems) DelList.Add(item.Text);
			if(ForRead) {
				pName = "";
				// A ticked row is never opened, since it is about to be deleted.
				if(lv_PF.SelectedItems.Count > 0 && !lv_PF.SelectedItems[0].Checked) pName = lv_PF.SelectedItems[0].Text;
			} else {
				pName = t_Name.Text.Trim();
				// The entry being saved is kept even if ticked.
				DelList.Remove(pName);
				Comment = pName + "\t" + Scheme + "\t" + Media + "\t" + t_Note.Text;
				Added = !File.Exists(RipPath + "SW\\Page Features\\" + pName);
			}
			// With no name and nothing ticked, the form stays open and Selected stays false.
			if(pName == "" && DelList.Count == 0) return;

			int saved = -1;
			// Walking backwards keeps lower indexes valid while removing. If saved is above i,
			// removing i shifts it down one: with [A, B] saving B and deleting A, saved goes 1 →
			// 0.
			for(int i = PFeatures.Count - 1; i >= 0; i--)
			{
				string file = PFeatures[i].Split('\t')[0];
				if(DelList.Contains(file)) {
					PFeatures.RemoveAt(i);
					PSetUps.RemoveAt(i);
					if(saved > i) saved--;
				} else if(file == pName) saved = i;
			}
			if(!ForRead && pName != "") {
				if(saved < 0) {
					PFeatures.Add(Comment);
					PSetUps.Add("");
				} else PFeatures[saved] = Comment;
			}
			Selected = true;
			Close();
		}
	}
}
