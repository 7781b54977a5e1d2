/*
 * Edits a layout for a plate device in a form, previews it to scale and writes it out as a
 * page-feature text file in the RIP folder. Init fills the device, media and page-size lists from
 * text files beside the executable, then restores the last settings from the 'ref' file or the
 * embedded Base template. It then finds the RIP folder through the registry or a folder dialog and
 * lists the page-feature files already there. Each edit updates fields such as MediaSize_W,
 * PageSize_W, the grip margins and Scheme, and SetPrevPanel or ShowPreview repaints a
 * millimetre-scaled sketch in PanelPrev. Saving fills the template line by line through the SetVal
 * family into SiCom and writes it; closing the form does the same to 'ref'. While Ready is false,
 * most change handlers do nothing, so code can set controls without triggering them.
 */
namespace PlateLayout
{
	using System;
	using System.IO;
	using System.Text;
	using System.Drawing;
	using System.Data;
	using System.Collections;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Runtime.Versioning;
	using System.Threading;
	using System.Diagnostics;
	using Microsoft.Win32;
	using PlateLayout.Properties;

	public partial class MainForm : Form
	{
		/// <summary>
		/// Template lines being filled in during a save. SaveSiCommands creates it and the SetVal
		/// family rewrites entries in place by key, so it only holds meaningful data while a save
		/// is running.
		/// </summary>
		string[] SiCom;

		/// <summary>
		/// One tab-separated entry per page-feature file found in the RIP folder: file name,
		/// display name, scheme and media, as built by ReadPageFeatures. The read and save dialogs
		/// get this list object and may hand back a replacement.
		/// </summary>
		List<string> PFeatures;
		/// <summary>
		/// Parallel to PFeatures: for each feature, the comma-separated names of the page-setup
		/// files whose FeatureFile points at it.
		/// </summary>
		List<string> PSetUps;
		/// <summary>
		/// Folder that holds one .txt file per device. InitMedia sets it, and it prefixes device
		/// names whenever a media table is read or written.
		/// </summary>
		string Fpath;
		/// <summary>
		/// RIP installation folder with a trailing backslash, or empty when none is chosen. Empty
		/// disables the read and export buttons and makes ReadPageFeatures return at once.
		/// </summary>
		string RipPath;
		/// <summary>
		/// Executable version packed as major*100 + minor*10 + build, so 8.1.2 gives 812. From 812
		/// up the newer layout procset is installed and old feature files are upgraded.
		/// </summary>
		int RipVersion;
		/// <summary>
		/// True when the last device entry ("- Page size -") is selected. The media area is then
		/// computed from the page size plus a border instead of being read from a device file, and
		/// several output and preview paths change.
		/// </summary>
		bool PageSizeMode;
		/// <summary>
		/// UI culture name captured before InitializeComponent. Only "ja-JP" changes anything: the
		/// message texts in btn_SaveAs_Click.
		/// </summary>
		string Lang;
		/// <summary>
		/// Text after "%Comment " in the last settings read. btn_Save_Click keeps its fourth
		/// tab-separated field when it builds the new comment.
		/// </summary>
		string PfComment;

		/// <summary>
		/// Device margins in millimetres, one value per edge.
		/// </summary>
		struct Mgn
		{
			public double L;
			public double R;
			public double T;
			public double B;
		}

		// Media
		string[,] MediaInfo;
		/// <summary>
		/// Page-size table from PageSize.txt: row 0 is the name, rows 1 and 2 are width and height.
		/// There is one column per entry in file order, matching cb_PageSize indices.
		/// </summary>
		string[,] PageName;
		/// <summary>
		/// Media size in millimetres, used by both the preview and the output. In page-size mode
		/// SetPrevPanel overwrites it from the page size.
		/// </summary>
		double MediaSize_W;
		double MediaSize_H;
		/// <summary>
		/// Grip distances in millimetres from the chosen edge: V runs along the width, H along the
		/// height, _F is the front and _B the back. When the matching position box is at index 1,
		/// SetPositionVal overwrites the value with the computed centring offset.
		/// </summary>
		double GripV_F;
		double GripV_B;
		double GripH_F;
		double GripH_B;
		/// <summary>
		/// Parsed copy of the four margin boxes. When ClipToEffect is checked it shrinks the
		/// printable area in the preview and in the written image size.
		/// </summary>
		Mgn D_Margin;
		/// <summary>
		/// Page size in millimetres, from the page-size table or typed in directly.
		/// </summary>
		double PageSize_W;
		double PageSize_H;
		/// <summary>
		/// Gap in millimetres between the two pages of every two-page scheme. In page-size mode it
		/// also widens the computed media.
		/// </summary>
		double Gutter;
		/// <summary>
		/// Creep in millimetres. It is set through the setup dialog or read from "/Creep ", and
		/// only the saddle-stitch output writes it.
		/// </summary>
		double Creep;
		/// <summary>
		/// Crop mark length, kept between 1 and 20 mm by the edit handler. The written bleed is
		/// this value plus 3, and ReadData subtracts 3 again.
		/// </summary>
		double CropLength;
		/// <summary>
		/// Binding edge: 1 for right, 0 for left or anything else read from "/BindingEdge".
		/// </summary>
		int BindEdge;
		/// <summary>
		/// 0 means insert at end, 1 insert before end, any other value abort; it mirrors the
		/// "/NotDivisor" values read and written.
		/// </summary>
		int NotDiv;
		/// <summary>
		/// 0 means left-to-right, 1 means "(R2LT2B)". It swaps the page labels in the two-up
		/// preview and picks the written FillOrder.
		/// </summary>
		int fillorder;
		/// <summary>
		/// Layout kind: 0 one-up, 1 two-up, 2 two-page step and repeat, 3 Perfect_2, 4 saddle
		/// stitch. It selects both the preview routine and the save routine.
		/// </summary>
		int Scheme;
		/// <summary>
		/// Crop mark style: 0 none, 1 corner ticks, 2 corner ticks plus a second set offset by the
		/// gap.
		/// </summary>
		int Crop;

		// Preview panel
		int Panel_w0;
		/// <summary>
		/// Drawable size of panel1 (30 px narrower and 60 px shorter), and PanelPrev's designed
		/// top-left corner. SetPrevPanel uses them to fit and centre the preview.
		/// </summary>
		int Panel_h0;
		int Panel_x0;
		int Panel_y0;
		/// <summary>
		/// Media size copied in SetPrevPanel, so every drawing routine works in the same millimetre
		/// frame as the current ratio.
		/// </summary>
		double W;
		double H;
		/// <summary>
		/// Preview pixels per millimetre. Every millimetre coordinate is multiplied by it before
		/// drawing.
		/// </summary>
		double ratio;
		/// <summary>
		/// Text box contents captured on Enter. A bad or escaped edit restores it, and Leave
		/// handlers do nothing while the text still equals it.
		/// </summary>
		string tmpStr;
		/// <summary>
		/// False while code changes controls in bulk. Most change handlers return immediately when
		/// it is false, so they do not react to those changes.
		/// </summary>
		bool Ready;
		/// <summary>
		/// Fill brush and one-pixel pen for page boxes and crop marks, created once in InitVar and
		/// reused on every paint.
		/// </summary>
		SolidBrush sb;
		Pen pn;
		/// <summary>
		/// Graphics of the paint in progress. PanelPrev_Paint assigns it before calling the drawing
		/// helpers, so they must only be called from there.
		/// </summary>
		Graphics g;
		/// <summary>
		/// Shows and hides the back-side tab page, which TabControl cannot hide on its own.
		/// </summary>
		TabPageManager _tabPageManager;

		public MainForm()
		{
			// Read before InitializeComponent; it is used only to choose the language of the
			// export messages.
			Lang = Thread.CurrentThread.CurrentUICulture.Name;
			InitializeComponent();
		}

		void MainForm_Load(object sender, EventArgs e)
		{
			// The centre-crop checkbox is kept only when the device label has one particular
			// localized text. Otherwise it is hidden, and every later centre-crop test also checks
			// Visible.
			if(l_OutputDevice.Text != "デバイス：") c_CenterCrop.Visible = false; 
			// Ready stays false through Init and the first preview sizing, so the handlers fired
			// by restoring saved settings do not run.
			Ready = false;
			Init();
			SetPrevPanel();
			Ready = true;
		}

		void InitVar()
		{
			// Media table of the current device. Rows 0-6 are name, width, height and the left,
			// right, top and bottom margins. Column 0 is the working entry; columns 1 on are the
			// media listed in the file, and a null name ends the list. The table holds 12 fields
			// by 99 entries.
			MediaInfo = new string[12,99];

			// The offsets recorded here are the anchors SetPrevPanel centres the preview from; the
			// sizes are recomputed there on every call.
			Panel_w0 = panel1.Width - 30;
			Panel_h0 = panel1.Height - 60;
			Panel_x0 = PanelPrev.Left;
			Panel_y0 = PanelPrev.Top;

			sb = new SolidBrush( Color.WhiteSmoke );
			pn = new Pen(Color.Black, 1);

			// Defaults that ReadData overwrites from the saved settings. In the four position
			// boxes, index 1 is the choice whose offset is computed rather than typed.
			cb_TextBar.SelectedIndex = 0;
			cb_ControlStrip.SelectedIndex = 0;
			cB_PosHor_F.SelectedIndex = 1;
			cB_PosHor_B.SelectedIndex = 1;
			cB_PosVer_F.SelectedIndex = 1;
			cB_PosVer_B.SelectedIndex = 1;
			cb_OutSize.SelectedIndex = 2;
			cb_Pos_TextBar.SelectedIndex = 1;
			cb_Pos_Strip.SelectedIndex = 0;
			RipPath = "";
			PFeatures = new List<string>();
			PSetUps = new List<string>();

			PageSizeMode = false;
		}

		void Init()
		{
			Ready = false;
			// The manager snapshots the tab pages when it is built, so it must be created while
			// both pages are still attached, before the back page is hidden.
			_tabPageManager = new TabPageManager(tc_Pos);
			_tabPageManager.ChangeTabPageVisible(1, false);

			// The order matters: the device and page-size lists must exist before ReadData selects
			// entries in them, and RIPset must fix RipPath before the page features are listed.
			InitVar();
			InitMedia();
			GetPageSize();

			// "ref" beside the executable holds the last session's settings in page-feature
			// format; MainForm_FormClosed writes it through SaveSiCommands.
			string Fname = AppDomain.CurrentDomain.BaseDirectory + "ref";
			ReadData(Fname);
			RIPset();
			bool isOldType;
			ReadPageFeatures(out isOldType);
			// Files without the "PlateLayout" marker count as old type. With a RIP version of 812
			// or later, SetPagefeatureToV12 rewrites them.
			if(RipVersion >= 812 && isOldType) SetPagefeatureToV12();

			Ready = true;
		}


		void InitMedia()
		{
			string Fname;
			Fpath = AppDomain.CurrentDomain.BaseDirectory + "PlateSetter\\";
			// Each *.txt file is a device, listed by its name without extension, in the order
			// GetFiles returns.
			string[] flist = Directory.GetFiles(Fpath, "*.txt");
			for(int i=0; i<flist.Length; i++)
			{
				string s = flist[i];
				Fname = Path.GetFileNameWithoutExtension(s);
				cb_Device.Items.Add(Fname);
			}
	
			// The page-size pseudo device goes last. The code treats the last index as page-size
			// mode, so it must stay at the end.
			Fname = "- Page size -";
			cb_Device.Items.Add(Fname);
		}

		void GetMediaInfo(string Fname)
		{
			// Loading a real device leaves page-size mode and re-enables the controls
			// SetToPageSizemode turned off. A missing device file leaves MediaInfo unchanged.
			PageSizeMode = false;
			g_MediaSize.Enabled = true;
			g_PagePosition.Enabled = true;
			cb_OutSize.Enabled = true;
			r_Auto.Enabled = true;
			Fname = Fpath + Fname;
			string[] Lines = ReadFile(Fname + ".txt");
			if(Lines == null)
			{

			} else {
				// Lines are trimmed on both sides so the header tests and the tab split are not
				// thrown off by indentation.
				for(int i=0; i<Lines.Length; i++) Lines[i] = Lines[i].Trim();
				GetMediaInfo(Lines);
			}
		}

		void GetMediaInfo(string[] Lines)
		{
			// The previous Ready value is restored on both exits, so this can be called whether or
			// not handlers are enabled.
			bool tmpRdy = Ready;
			Ready = false;
			string line;
			int m_id = 0;

			int i = 0;
			// Header lines are scanned up to "MediaName". A header line with ClipToEffectiveArea
			// sets the clip checkbox when it contains TRUE in any letter case.
			while(i < Lines.Length)
			{
				line = Lines[i++];
				if(line.Contains("ClipToEffectiveArea")) 
				{
					line = line.ToUpper();
					if(line.Contains("TRUE")) c_ClipToEffect.Checked = true;
					 else c_ClipToEffect.Checked = false; 
				}
				if(line.Contains("MediaName")) 
				{
					break;
				}
			}
			// Without a "MediaName" header nothing else changes: the media list and the table stay
			// as they were.
			if(i >= Lines.Length) { Ready = tmpRdy; return; }

			// Rows are tab-separated. The first row after the header goes into column 0 as the
			// working entry and is not listed; later rows become the media choices. A line shorter
			// than 5 characters ends the table.
			cb_MediaType.Items.Clear();
			for(; i < Lines.Length; i++, m_id++)
			{
				line = Lines[i].Trim();
				if(line.Length < 5) break;
				string[] tmpL = line.Split('\t');
				for(int j = 0; j < tmpL.Length; j++) MediaInfo[j, m_id] = tmpL[j].Trim();
				if(m_id != 0) cb_MediaType.Items.Add(tmpL[0]);
			}
			// The null name marks the end of the table for the name search in
			// SetMediaInfo(string).
			MediaInfo[0, m_id] = null;
			Ready = tmpRdy;
		}

		/// <summary>
		/// Fills the working entry with a fixed 210 x 297 "(PageSize)" medium and zero margins, and
		/// disables the media and position controls. All four position boxes are forced to index 1
		/// because placement is computed in this mode.
		/// </summary>
		void SetToPageSizemode()
		{
			PageSizeMode = true;
			g_MediaSize.Enabled = false;
			g_PagePosition.Enabled = false;
			cb_OutSize.Enabled = false;
			r_Auto.Enabled = false;

			MediaInfo[0, 0] = "(PageSize)";
			MediaInfo[1, 0] = "210";
			MediaInfo[2, 0] = "297";
			for(int i=3; i < 7; i++)
				MediaInfo[i, 0] = "0";

			cB_PosHor_F.SelectedIndex = cB_PosVer_F.SelectedIndex = 1;
			cB_PosHor_B.SelectedIndex = cB_PosVer_B.SelectedIndex = 1;
		}

		void GetPageSize()
		{
			string Fname = AppDomain.CurrentDomain.BaseDirectory + "PageSize.txt";
			string[] Lines = ReadFile(Fname);
			// Without PageSize.txt a one-entry A4 table is used.
			if (Lines == null) {
				Lines = new string[2];
				Lines[0] = "PageSize";
				Lines[1] = "A4\t210\t297";
			}
			for (int i = 0; i < Lines.Length; i++)
				Lines[i] = Lines[i].Trim();

			string line;
			int i2 = 0;
			// Lines up to and including the first one containing "PageSize" are skipped as header.
			while (i2 < Lines.Length) {
				line = Lines[i2++];
				if (line.Contains("PageSize")) {
					break;
				}
			}
			cb_PageSize.Items.Clear();
			// The table is sized by the total line count, so it always has room. Each data line
			// needs at least three tab-separated fields, and a line shorter than 5 characters ends
			// the list.
			PageName = new string[3, Lines.Length];
			int k = 0;
			for (; i2 < Lines.Length; k++) {
				line = Lines[i2++];
				if (line.Length < 5)
					return;
				string[] tmpL = line.Split('\t');
				for (int j = 0; j < 3; j++) {
					PageName[j, k] = tmpL[j];
				}
				cb_PageSize.Items.Add(PageName[0, k]);
			}
		}

		void SetMediaInfo()
		{
			// Pushes working column 0 into the text boxes and parses them back into the numeric
			// fields. Ready is held false so the text changes do not trigger handlers.
			// double.Parse throws on an empty or non-numeric field.
			bool tmpRdy = Ready;
			Ready = false;
			cb_MediaType.Text = MediaInfo[0,0];
			t_MediaSize_W.Text = MediaInfo[1,0];
			t_MediaSize_H.Text = MediaInfo[2,0];
			MediaSize_W = double.Parse(t_MediaSize_W.Text);
			MediaSize_H = double.Parse(t_MediaSize_H.Text);

			t_DMargin_L.Text = MediaInfo[3,0];
			t_DMargin_R.Text = MediaInfo[4,0];
			t_DMargin_T.Text = MediaInfo[5,0];
			t_DMargin_B.Text = MediaInfo[6,0];
			D_Margin.L = double.Parse(t_DMargin_L.Text);
			D_Margin.R = double.Parse(t_DMargin_R.Text);
			D_Margin.T = double.Parse(t_DMargin_T.Text);
			D_Margin.B = double.Parse(t_DMargin_B.Text);
			Ready = tmpRdy;
		}

		/// <summary>
		/// Searches columns in order for a matching name, including working column 0, and returns
		/// false at the first null name.
		/// </summary>
		bool SetMediaInfo(string name) 
		{
			int i = 0;
			for(; i<99; i++)
			{
				if(MediaInfo[0,i] == name) break;
				if(MediaInfo[0,i] == null) return false;
			}
			SetMediaInfo(i);
			return true;
		}

		void SetMediaInfo(int id)
		{
			// Same as SetMediaInfo() but for any column. _Read10Data passes combo index + 1
			// because column 0 is the working entry.
			bool tmpRdy = Ready;
			Ready = false;
			cb_MediaType.Text = MediaInfo[0,id];
			t_MediaSize_W.Text = MediaInfo[1,id];
			t_MediaSize_H.Text = MediaInfo[2,id];
			MediaSize_W = double.Parse(t_MediaSize_W.Text);
			MediaSize_H = double.Parse(t_MediaSize_H.Text);

			t_DMargin_L.Text = MediaInfo[3,id];
			t_DMargin_R.Text = MediaInfo[4,id];
			t_DMargin_T.Text = MediaInfo[5,id];
			t_DMargin_B.Text = MediaInfo[6,id];
			D_Margin.L = double.Parse(t_DMargin_L.Text);
			D_Margin.R = double.Parse(t_DMargin_R.Text);
			D_Margin.T = double.Parse(t_DMargin_T.Text);
			D_Margin.B = double.Parse(t_DMargin_B.Text);
			Ready = tmpRdy;
		}

		void SetPageSize()
		{
			bool tmpRdy = Ready;
			Ready = false;
			int selct = cb_PageSize.SelectedIndex;
			// With no selection (index -1, for example after a custom name was typed) entry 0 of
			// the table is loaded.
			if(selct < 0) selct = 0;
			cb_PageSize.Text = PageName[0, selct];
			t_PageSize_W.Text = PageName[1, selct];
			t_PageSize_H.Text = PageName[2, selct];
			PageSize_W = double.Parse(t_PageSize_W.Text);
			PageSize_H = double.Parse(t_PageSize_H.Text);

			// Picks a rotation that fits the page to the media. One-up turns 90 degrees when the
			// orientations differ, which is the XOR of the two portrait tests. For schemes 1-2 the
			// rule is inverted because two pages sit side by side. For schemes 3-4 only the media
			// orientation counts. Example: 1030 x 800 media with A4 210 x 297 one-up gives false
			// XOR true, so 90 degrees.
			if(r_OneUp.Checked)
			{
				if(MediaSize_H > MediaSize_W ^ PageSize_H > PageSize_W) r_90deg.Checked = true;
				else r_0deg.Checked = true;
			} else {
				if(Scheme < 3)
				{
					if(MediaSize_H > MediaSize_W ^ PageSize_H > PageSize_W) r_0deg.Checked = true;
					else r_90deg.Checked = true;
				} else {
					if(MediaSize_H > MediaSize_W) r_90deg.Checked = true;
					else r_0deg.Checked = true;
				}
			}
			Ready = tmpRdy;
		}

		void RIPset()
		{
			string path;
			string regkey = "SOFTWARE\\Harlequin\\SDP-RIP";
			// Reads the stored RIP folder from HKLM. If the key is missing, key is null and the
			// catch falls back to an empty path.
			RegistryKey key = Registry.LocalMachine.OpenSubKey(regkey, false);
			try {
				path = (string) key.GetValue("Path");
			} catch {
				path = "";
			}
			// When the stored folder has no executable the user is asked to pick one; otherwise
			// the stored path is used as is.
			if(!File.Exists(path + "SDP-RIP.exe")) SelectRip(); else RipPath = path;
			// Without a RIP folder the read and export buttons stay disabled.
			if(RipPath == "")
			{
				btn_Save_As.Enabled = false;
				btn_Read.Enabled = false;
			} else {
				CheckRip();
				enterPasswordToolStripMenuItem.Enabled = false;
			}
		}

		void ReadPageFeatures(out bool isOldType)
		{
			isOldType = false;
			if(RipPath == "") return;
			string Line;
			string dir_path;
			PFeatures.Clear();
			PSetUps.Clear();
			// Page setups are collected first so each feature can be matched to the setups that
			// point at it.
			Hashtable PageSetups = GetPageSetups();

			dir_path = RipPath+"SW\\Page Features";
			string[] fs = Directory.GetFiles(dir_path, "*.*" );
			// Sorting by full path makes the feature list alphabetical by file name.
			Array.Sort(fs);

			foreach(string f in fs)
			{
				try {
				string[] cmds = ReadFile(f);
				for(int j = 1; j < 4; j++)
				{
					if(cmds[j].Contains("%--MPM"))
					{
						if(!cmds[j].Contains("PlateLayout")) isOldType = true;
						string[] tmp = null;
						if(cmds[j+1].Contains("%Comment")) tmp = cmds[j+1].Split('\t');
						if(tmp == null) break;

						string media = "";
						string name = "";
						string scheme = "";
						// Comment fields after the file name: [1] display name, [2] scheme, [3]
						// media. Missing fields stay empty.
						if(tmp.Length >= 3)
						{
							name = tmp[1];
							scheme = tmp[2];
						}
						if(tmp.Length >= 4)	media = tmp[3];
						// The first "/Scheme" line decides the label: a two-sided scheme ("_2s")
						// appends the double-sided label text to the name.
						for(int i = j; i < cmds.Length; i++)
						{
							if(cmds[i].Contains("/Scheme"))
							{
								if(cmds[i].Contains("_2s"))
								{
									name = name + "_" + l_DoubleSided.Text;
								}
								break;
							}
						}

						Line = Path.GetFileName(f) + "\t" + name + "\t" + scheme + "\t" + media;
						PFeatures.Add(Line);

						string setup = "";
						// Table keys are page-setup file names and values are feature file names,
						// so this collects every setup that uses this feature.
						foreach(System.Collections.DictionaryEntry element in PageSetups) if((string)element.Value == Path.GetFileName(f)) setup += element.Key + ", ";
						PSetUps.Add(setup);

						break;
					}
				}
				} catch { }	
			}
		}

		Hashtable GetPageSetups()
		{
			// Only setups whose "/Feature " value is "true" are included. Their "/FeatureFile"
			// value is a parenthesised string, and Substring drops its first and last character,
			// so "(Foo)" becomes "Foo". Any IO error stops the scan and returns what was collected
			// so far.
			Hashtable ht = new Hashtable();
			string dir_path = RipPath + "SW\\Config\\Page Setups";
			try {
			string[] fs = Directory.GetFiles( dir_path, "*.*" );
			foreach(string f in fs) {
				string[] cmds = ReadFile(f);
				if(_GetVal(cmds, "/Feature ") == "true") {
					string pf = _GetVal(cmds, "/FeatureFile");
					if(pf.Length > 1) ht.Add(Path.GetFileName(f), pf.Substring(1, (pf.Length-2)));
				}
			}
			} catch { }
			return ht;
		}

		void SelectRip()
		{
			FolderBrowserDialog fb = new FolderBrowserDialog();
			fb.RootFolder = System.Environment.SpecialFolder.MyComputer;
			fb.ShowNewFolderButton = false;
			fb.Description = "Select SDP-RIP folder";
			if(RipPath != "") fb.Description += "\n  (" + RipPath + ")";
			if(RipPath != "") fb.SelectedPath = RipPath;

			if(fb.ShowDialog() != DialogResult.OK) return;
			// A trailing backslash is added because every later path is built by plain
			// concatenation.
			RipPath = fb.SelectedPath + "\\";
			
			if(!File.Exists(RipPath + "SDP-RIP.exe"))
			{
				MessageBox.Show("RIP folder is not selected");
				RipPath = "";
			} else {
				FileVersionInfo fv = FileVersionInfo.GetVersionInfo(RipPath + "SDP-RIP.exe");
				// Example: 8.1.0 becomes 810. Anything below 800 is rejected and RipPath is
				// cleared.
				RipVersion = fv.FileMajorPart * 100 + fv.FileMinorPart * 10 + fv.FileBuildPart;
				if(RipVersion < 800)
				{
					MessageBox.Show("Invalid RIP version");
					RipPath = "";
				} else {
					btn_Save_As.Enabled = true;
					btn_Read.Enabled = true;
					// An accepted RIP gets the procsets and layout resources copied in through
					// SetUpRip.
					SetUpRip();
				}
			}
		}

		void CheckRip()
		{
			if(RipPath == "") return;
			FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(RipPath + "SDP-RIP.exe");
			RipVersion = fileVersion.FileMajorPart * 100 + fileVersion.FileMinorPart * 10 + fileVersion.FileBuildPart;
			// A missing Perfect_2 scheme file means the resources are not installed yet, so
			// SetUpRip copies them.
			string procsetfile = "SW\\Usr\\HqnLayout\\Schemes\\Perfect_2";
			if(!File.Exists(RipPath + procsetfile))
			{
				SetUpRip();
			}

			CheckMPM();
		}

		void CheckMPM()
		{
			// HqnImposeで印刷オプション有効?
			string fileName = RipPath + "SW\\procsets\\HqnImpose2";
			// Only the first ten lines are checked. Any line with "% MPM" enables the third crop
			// style; otherwise r_Crop2 keeps its designed state.
			StreamReader sr = new StreamReader(fileName, Encoding.Default);
			string cmd;
			for(int i = 0; i < 10; i++)
			{
				cmd = sr.ReadLine();
				if(cmd.Contains("% MPM")) r_Crop2.Enabled = true;
			}
			sr.Close();
		}

		void SetUpRip()
		{
			bool isOldType;
			// The feature list is rebuilt, and old files upgraded on 812 or later, before the
			// procsets are copied.
			ReadPageFeatures(out isOldType);
			if(RipVersion >= 812 && isOldType) SetPagefeatureToV12();

			string srcPath = AppDomain.CurrentDomain.BaseDirectory;
			_FileCopy(srcPath + "SW\\Rip8procsets\\HqnImpose2",RipPath +"SW\\procsets\\HqnImpose2");
			// RipVersion picks which layout procset variant overwrites the RIP's HqnLayout.
			if(RipVersion >= 812) _FileCopy(srcPath + "SW\\Rip8procsets\\HqnLayout812",RipPath +"SW\\procsets\\HqnLayout");
			else _FileCopy(srcPath + "SW\\Rip8procsets\\HqnLayout810",RipPath +"SW\\procsets\\HqnLayout");

			// The three resource folders are copied, overwriting existing files.
			string subPath = "SW\\Usr\\HqnLayout\\AnnotEPS";
			_DirCopy(srcPath + subPath,RipPath + subPath);
			subPath = "SW\\Usr\\HqnLayout\\Annots";
			_DirCopy(srcPath + subPath,RipPath + subPath);
			subPath = "SW\\Usr\\HqnLayout\\Schemes";
			_DirCopy(srcPath + subPath,RipPath + subPath);
		}

		void _FileCopy(string src, string dst)
		{
			// A missing source is skipped without error; an existing destination is overwritten.
			if(!File.Exists(src)) return;
			File.Copy(src, dst, true);
		}

		void _DirCopy(string src, string dst)
		{
			// Copies only the top-level files, not subfolders, skips hidden files, and creates the
			// destination folder if needed.
			if(!Directory.Exists(src)) return;
			if(!Directory.Exists(dst)) {
				Directory.CreateDirectory(dst);
			}

			DirectoryInfo diSource = new DirectoryInfo(src);
			FileInfo[] fileinfos = diSource.GetFiles();
			foreach (FileInfo fname in fileinfos) {
				if ((fname.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden) {
					continue;
				}
				string strDest = System.IO.Path.Combine(dst, fname.Name);
				fname.CopyTo(strDest, true);
			}
		}

		void SetPagefeatureToV12()
		{
			// The lines of the UseFilenameAs resource are appended after the "/HqnLayout /ProcSet"
			// line of each marked feature file.
			string s = PlateLayout.Properties.Resources.UseFilenameAs;
			string[] AddCommand = s.Split('\n');
			for(int i = 0; i < AddCommand.Length; i++) AddCommand[i] = AddCommand[i].TrimEnd();
			
			string dir_path = RipPath + "SW\\Page Features";
			string[] fs = Directory.GetFiles(dir_path, "*.*" );

			foreach(string f in fs)
			{
				string[] cmds = ReadFile(f);
				bool foundMPM = false;
				for(int j = 1; j < 5 && j < cmds.Length; j++)
				{
					if(cmds[j].Contains("%--MPM"))
					{
						cmds[j] = "%--MPM-- PlateLayout 1200";
						foundMPM = true;
						break;
					}
				}
				if(foundMPM)
				{
					int iadd = 1;
					while(!cmds[iadd++].Contains("/HqnLayout /ProcSet"))
					{
						if(iadd >= cmds.Length) break;
					}
					if(iadd < cmds.Length)
					{
						iadd++;
						string[] save_cmds = new string[iadd + AddCommand.Length];
						for(int k=0;k<iadd;k++) save_cmds[k] = cmds[k];
						for(int k=0;k<AddCommand.Length;k++) save_cmds[k+iadd] = AddCommand[k];
						// When a write fails, _SaveFile shows the error and the remaining files
						// are left untouched.
						if(!_SaveFile(f, save_cmds)) return;
					}
				}
			}
		}

		string[] ReadFile(string Fname)
		{
			// Returns null for a missing file. Otherwise it reads with the system default
			// encoding, splits on '\n' and trims trailing whitespace, including '\r', from each
			// line.
			if(!File.Exists(Fname)) return null;
			string Line_Text = "";
			using(StreamReader sr = new StreamReader(Fname, Encoding.Default))
			{
				Line_Text = sr.ReadToEnd();
				sr.Close();
			}
			string[] Lines;
			Lines = Line_Text.Split('\n');
			for(int i = 0; i < Lines.Length; i++) Lines[i] = Lines[i].TrimEnd();
			return Lines;
		}

		/// <summary>
		/// Reads the older settings form, where device, page size and media are stored as list
		/// indices.
		/// </summary>
		void _Read10Data(string[] Lines) 
		{
			try{
				// A missing or out-of-range index throws, and the catch keeps the earlier
				// selection. A device left unselected falls back to the page-size entry.
				cb_Device.SelectedIndex = _GetIntVal(Lines, "%Device");
				cb_PageSize.SelectedIndex = _GetIntVal(Lines, "%PageSize");
			} catch { }
			if(cb_Device.SelectedIndex < 0) cb_Device.SelectedIndex = cb_Device.Items.Count - 1;
			GetMediaInfo(cb_Device.Text);

			try {
			cb_MediaType.SelectedIndex = _GetIntVal(Lines, "%MediaSize");
			// Media combo index i maps to column i + 1, because column 0 is the working entry.
			SetMediaInfo(cb_MediaType.SelectedIndex + 1);
			} catch {
				cb_MediaType.Text = "";
				SetMediaInfo(0);
			}
			if(cb_PageSize.SelectedIndex < 0) cb_PageSize.Text = "A4";
			SetPageSize();
		}

		void _Read11Data(string[] Lines)
		{
			// Reads the newer settings form, which stores names and raw values.
			string tmpS = _GetVal(Lines, "%Device");
			// A device whose file no longer exists is replaced by the page-size entry.
			if(File.Exists(Fpath + tmpS + ".txt")) cb_Device.Text = tmpS;
			else cb_Device.Text = (string)cb_Device.Items[cb_Device.Items.Count-1];
			// For a real device the table is loaded, then working column 0 is overwritten with the
			// values stored in the settings.
			if(cb_Device.SelectedIndex < (cb_Device.Items.Count - 1))
			{
				GetMediaInfo(cb_Device.Text);
				c_ClipToEffect.Checked = _GetVal(Lines, "%ClipTo") == "True";
				MediaInfo[0,0] = _GetVal(Lines, "%MediaSize");
				MediaInfo[1,0] = _GetVal(Lines, "/ImageWidth");
				MediaInfo[2,0] = _GetVal(Lines, "/ImageHeight");
				// "%Margin" stores top, bottom, left, right, as SetPrefs writes it. Fields 3 and 4
				// therefore fill the left and right rows, and fields 1 and 2 fill top and bottom.
				MediaInfo[3,0] = _GetVal(Lines, "%Margin", 3);
				MediaInfo[4,0] = _GetVal(Lines, "%Margin", 4);
				MediaInfo[5,0] = _GetVal(Lines, "%Margin", 1);
				MediaInfo[6,0] = _GetVal(Lines, "%Margin", 2);
			} else {
				SetToPageSizemode();
			}
			SetMediaInfo();
			// With clipping, the stored image size is the area inside the margins, so the margins
			// are added back to get the full media. Example: stored 1000 x 780 with L = R = 15 and
			// T = B = 10 gives 1030 x 800.
			if(c_ClipToEffect.Checked)
			{
				MediaSize_W += D_Margin.L + D_Margin.R;
				MediaSize_H += D_Margin.T + D_Margin.B;
				t_MediaSize_W.Text = MediaInfo[1,0] = MediaSize_W.ToString();
				t_MediaSize_H.Text = MediaInfo[2,0] = MediaSize_H.ToString();
			}
			// The rebuilt working entry is written back to the device file at once.
			SaveMediaInfo(cb_Device.Text);

			cb_PageSize.Text = _GetVal(Lines, "%PageSize");
			SetPageSize();
			tmpS = _GetVal(Lines, "%PageRot");
			if(tmpS == "0") r_0deg.Checked = true;
			if(tmpS == "90") r_90deg.Checked = true;
			if(tmpS == "180") r_180deg.Checked = true;
			if(tmpS == "270") r_270deg.Checked = true;
			if(tmpS == "Auto") r_Auto.Checked = true;
		}

		void _ReadApriData(string[] Lines) 
		{
			Ready = false;
			// Takes the text after the 9-character "%Comment " prefix, or a single space when no
			// such line exists.
			PfComment = Array.Find(Lines, l => l.StartsWith("%Comment "))?.Substring(9) ?? " ";
			// "%ClipTo" exists only in the newer form. A missing key returns a single space
			// (length 1), which selects the older reader.
			string tmp = _GetVal(Lines, "%ClipTo");
			if(tmp.Length < 2) {
				_Read10Data(Lines);
			} else {
				_Read11Data(Lines);
			}
			Scheme = _GetIntVal(Lines, "%Scheme");
			Crop = _GetIntVal(Lines, "%CropMark");
			// A checked centre crop makes SetGeneralParam replace the "%/CropCenter" placeholder
			// line. The placeholder being absent (the " " not-found result) therefore means centre
			// crop was on.
			if(_GetVal(Lines, "%/CropCenter") == " " && c_CenterCrop.Visible) c_CenterCrop.Checked = true;
			else c_CenterCrop.Checked = false;

			// "%VerAllign" and "%HorAllign" hold front index, front margin, back margin and back
			// index, in the order SetPrefs writes them.
			cB_PosVer_F.SelectedIndex = _GetIntVal(Lines, "%VerAllign");
			cB_PosHor_F.SelectedIndex = _GetIntVal(Lines, "%HorAllign");
			cB_PosVer_B.SelectedIndex = int.Parse(_GetVal(Lines, "%VerAllign", 4));
			cB_PosHor_B.SelectedIndex = int.Parse(_GetVal(Lines, "%HorAllign", 4));

			t_MarginVer_F.Text = _GetVal(Lines, "%VerAllign", 2);
			t_MarginVer_B.Text = _GetVal(Lines, "%VerAllign", 3);
			t_MarginHor_F.Text = _GetVal(Lines, "%HorAllign", 2);
			t_MarginHor_B.Text = _GetVal(Lines, "%HorAllign", 3);
			GripV_F = double.Parse(t_MarginVer_F.Text);
			GripV_B = double.Parse(t_MarginVer_B.Text);
			GripH_F = double.Parse(t_MarginHor_F.Text);
			GripH_B = double.Parse(t_MarginHor_B.Text);

			// "%Text" and "%Strip" are two digits: type index, then position index. For example,
			// "21" selects type 2 at position 1.
			tmp = _GetVal(Lines, "%Text");
			if(tmp.Length == 2)
			{
				cb_TextBar.SelectedIndex = tmp[0] - '0';
				cb_Pos_TextBar.SelectedIndex = tmp[1] - '0';
			}
			
			tmp = _GetVal(Lines, "%Strip");
			if(tmp.Length == 2)
			{
				cb_ControlStrip.SelectedIndex = tmp[0] - '0';
				cb_Pos_Strip.SelectedIndex = tmp[1] - '0';
			}

			Ready = true;
		}

		void ReadData(string Fname)
		{
			string[] Lines;
			string tmp;
			int j;
			// Without the settings file the embedded Base template supplies the defaults.
			if(File.Exists(Fname)) {
				Lines = ReadFile(Fname);
			} else {
				tmp = PlateLayout.Properties.Resources.Base;
				Lines = tmp.Split('\n');
				for(j = 0; j < Lines.Length; j++) Lines[j] = Lines[j].Trim();
			}
			_ReadApriData(Lines);

			// Only "(Right)" means right binding; any other value gives left.
			string w = _GetVal(Lines, "/BindingEdge");
			if(w != null)
			switch(w)
			{
				case "(Right)": BindEdge = 1; break;
				default: BindEdge = 0; break;
			}
			tmp = _GetVal(Lines, "/FillOrder");
			if(tmp == "(R2LT2B)") fillorder = 1; else fillorder = 0;

			Ready = false;
			// Scheme together with fill order or binding edge maps back to the cb_2up index; this
			// is the inverse of _SetTwoUpScheme. Ready is false, so the combo and radio handlers
			// stay quiet.
			if(Scheme == 0) 
			{
				r_OneUp.Checked = true;
				g_2up.Enabled = false;
			} else {
				r_TwoUp.Checked = true;
				g_2up.Enabled = true;
			}
			if(Scheme == 1) 
			{
				if(fillorder == 0) cb_2up.SelectedIndex = 0;
				if(fillorder == 1) cb_2up.SelectedIndex = 1;
			}
			if(Scheme == 2) cb_2up.SelectedIndex = 2;
			if(Scheme == 3)
			{
				if(BindEdge == 0) cb_2up.SelectedIndex = 3;
				if(BindEdge == 1) cb_2up.SelectedIndex = 4;
			}
			if(Scheme == 4)
			{
				if(BindEdge == 0) cb_2up.SelectedIndex = 5;
				if(BindEdge == 1) cb_2up.SelectedIndex = 6;
			}

			if(Crop == 0) r_Crop0.Checked = true;
			if(Crop == 1) r_Crop1.Checked = true;
			if(Crop == 2) r_Crop2.Checked = true;

			// Two-up and repeat read the gutter from GutterB; the other schemes read it from
			// GutterA.
			Gutter = _GetRealVal(Lines, "/GutterA");
			if(Scheme > 0 && Scheme < 3) Gutter = _GetRealVal(Lines, "/GutterB");
			t_Gutter.Text = Gutter.ToString();

			// Ver 10 setting
			if(_GetVal(Lines, "%ClipTo").Length < 2) SetPageSize();

			// The three NotDivisor spellings map to 0, 1 and 2, the same values SetPerfect2 and
			// SetSaddleStich write back.
			w = _GetVal(Lines, "/NotDivisor");
			if(w != null)
			switch(w)
			{
				case "(InsertAtEnd)"    : NotDiv = 0; break;
				case "(InsertBeforeEnd)": NotDiv = 1; break;
				default                 : NotDiv = 2; break;
			}

			// "(AbortJob)" and "(ScaleToFit)" map to indices 0 and 1. Every alignment value
			// _OverSize can write maps to index 2.
			w = _GetVal(Lines, "/OverSize");
			if(w != null)
			switch(w)
			{
				case "(AbortJob)"   : cb_OutSize.SelectedIndex = 0; break;
				case "(ScaleToFit)" : cb_OutSize.SelectedIndex = 1; break;
				default             : cb_OutSize.SelectedIndex = 2; break;
			}

			c_TurnOn.Checked = _GetVal(Lines, "/TurnTopBottom ") == "true";

			Creep = _GetRealVal(Lines, "/Creep ");

			// Identical front and back placement with no turn counts as single-sided, and the back
			// tab is hidden.
			if(GripV_F == GripV_B &&
				GripH_F == GripH_B &&
				!c_TurnOn.Checked &&
				cB_PosVer_F.SelectedIndex == cB_PosVer_B.SelectedIndex &&
				cB_PosHor_F.SelectedIndex == cB_PosHor_B.SelectedIndex)
			{
				c_DoubleSide.Checked = false;
                panel_Back.Enabled = false;
				_tabPageManager.ChangeTabPageVisible(1, false);
			}
			else {
				c_DoubleSide.Checked = true;
                panel_Back.Enabled = true;
				_tabPageManager.ChangeTabPageVisible(1, true);
			}

			// The bleed was written as crop length + 3. A file with "0 mm" bleed (no crops) gives
			// -3, so the default of 7 is used instead.
			CropLength = _GetRealVal(Lines, "/Bleed") - 3;
			if(CropLength < 0) CropLength = 7;
			t_CropLength.Text = CropLength.ToString();
			Ready = true;
		}

		double _GetRealVal(string[] Lines, string Key)
		{
			// double.Parse throws when the key is missing, because _GetVal then returns a single
			// space.
			return double.Parse(_GetVal(Lines, Key));
		}

		int _GetIntVal(string[] Lines, string Key)
		{
			// int.Parse throws on a missing key for the same reason; callers such as _Read10Data
			// catch it.
			return int.Parse(_GetVal(Lines, Key));
		}

		/// <summary>
		/// Returns the first space-separated token after the key's word on the first line
		/// containing the key (a substring match). It returns " " when no line matches and "0" when
		/// nothing follows the key. Example: "\t/Bleed 10 mm" splits into "\t/Bleed", "10", "mm"
		/// and gives "10".
		/// </summary>
		string _GetVal(string[] Lines, string Key) {
			string[] tmp;
			for(int i = 0; i < Lines.Length; i++)
			{
				if(Lines[i].Contains(Key))
				{
					tmp = Lines[i].Split(' ');
					if(tmp.Length < 2) return "0";
					int j = 1;
					while(tmp[j] == "") {
						if(j++ >= tmp.Length) {
							return "0";
						}
					}
					return tmp[j];
				}
			}
			return " ";
		}

		/// <summary>
		/// Returns the Nth token after the key's word, skipping empty tokens left by repeated
		/// spaces. It returns "1" when the line runs out before N and "0" when it ends in blanks.
		/// Example: "%Margin 10 10 15 15" with N = 3 gives the left margin, 15.
		/// </summary>
		string _GetVal(string[] Lines, string Key, int N) {
			string[] tmp;
			for(int i = 0; i < Lines.Length; i++) {
				if(Lines[i].Contains(Key)) {
					tmp = Lines[i].Split(' ');
					int j = 0;
					while(N-- > 0) {
						j++;
						if(j >= tmp.Length) return "1";
						while(tmp[j] == "") {
							j++;
							if(j >= tmp.Length) {
								return "0";
							}
						}
					}
					return tmp[j];
				}
			}
			return " ";
		}

		double _ToDouble(string s)
		{
			// Returns 0.0 for anything double.Parse rejects.
			double ret;
			try{
				ret = double.Parse(s);
			} catch {
				ret = 0.0;
			}
			return ret;

		}

		void PanelPrev_Paint(object sender, PaintEventArgs e)
		{
			// Draws the strip, the position arrows and the device margins in panel coordinates
			// first, because the layout routine that follows moves the origin and does not restore
			// it.
			g = e.Graphics;
			ShowStrip();
			ShowPosInfo();
			DrawMargin();
			if(Scheme == 0) ViewOneupPage();
			if(Scheme == 1) ViewTwoUp();
			if(Scheme == 2) ViewRepeat2();
			if(Scheme == 3) ViewPerfect2();
			if(Scheme == 4) ViewSaddlePage();
			// The double-sided label shows whenever front and back placement differ, the turn
			// option is on, or the scheme is 3 or 4.
			if(GripV_F != GripV_B ||
				GripH_F != GripH_B ||
				c_TurnOn.Checked ||
				cB_PosHor_F.SelectedIndex != cB_PosHor_B.SelectedIndex ||
				cB_PosVer_F.SelectedIndex != cB_PosVer_B.SelectedIndex ||
				Scheme > 2)
			{
				l_DoubleSided.Visible = true;
			} else l_DoubleSided.Visible = false;
			// The export button is reset to the normal colour on each paint, then turns yellow
			// when clipping is on and a front grip is smaller than a device margin on the edges
			// compared.
			btn_Save_As.BackColor = btn_Read.BackColor;
			if(c_ClipToEffect.Checked)
			{
				if(GripV_F < D_Margin.L ||
					GripV_F < D_Margin.R ||
					GripH_F < D_Margin.T ||
					GripH_F < D_Margin.B)
				{
					btn_Save_As.BackColor = Color.Yellow;
				}
			}
		}

		void ViewTwoUp()
		{
			// Labels are [left, right]. The back side swaps the pair for right-to-left fill or for
			// the turn option. Example: fill order 0, back shown, no turn gives "3","4".
			string[] pg = {"1","2"};
			if(!c_ShowBack.Checked)
			{
				if(fillorder == 1) pg = new string[] {"2","1"};
			}
			if(c_ShowBack.Checked)
			{
				if(fillorder==0 && !c_TurnOn.Checked) pg = new string[] {"3","4"};
				if(fillorder==1 && !c_TurnOn.Checked) pg = new string[] {"4","3"};
				if(fillorder==0 && c_TurnOn.Checked) pg = new string[] {"4","3"};
				if(fillorder==1 && c_TurnOn.Checked) pg = new string[] {"3","4"};
			}
			View2up_Core(pg, 1);
		}

		void ViewRepeat2()
		{
			// Step and repeat shows the same page twice on each side.
			string[] pg = {"1","1"};
			if(c_ShowBack.Checked) pg = new string[] {"2","2"};
			View2up_Core(pg, 1);
		} 

		void ViewSaddlePage()
		{
			// "4n" labels the last page of a booklet of 4n pages. The front shows the last and
			// first pages; the back shows the second and second-to-last, swapped by binding edge
			// and turn.
			string[] pg = {"4n", "1"};
			if(!c_ShowBack.Checked && BindEdge==1) pg = new string[] {"1", "4n"};
			if(c_ShowBack.Checked)
			{
				if(BindEdge==0 && !c_TurnOn.Checked) pg = new string[] {"2", "4n-1"};
				if(BindEdge==1 && !c_TurnOn.Checked) pg = new string[] {"4n-1", "2"};
				if(BindEdge==0 && c_TurnOn.Checked) pg = new string[] {"4n-1", "2"};
				if(BindEdge==1 && c_TurnOn.Checked) pg = new string[] {"2", "4n-1"};
			}
			View2up_Core(pg, 2);
		}

		void ViewPerfect2()
		{
			// Perfect_2 shows pages 4 and 1 on the front and 2 and 3 on the back, ordered by
			// binding edge and the turn option.
			string[] pg = {"4", "1"};
			if(!c_ShowBack.Checked && BindEdge==1) pg = new string[] {"1", "4"};
			if(c_ShowBack.Checked)
			{
				if(BindEdge==0 && !c_TurnOn.Checked) pg = new string[] {"2", "3"};
				if(BindEdge==1 && !c_TurnOn.Checked) pg = new string[] {"3", "2"};
				if(BindEdge==0 && c_TurnOn.Checked) pg = new string[] {"3", "2"};
				if(BindEdge==1 && c_TurnOn.Checked) pg = new string[] {"2", "3"};
			}
			View2up_Core(pg, 2);
		}

		void View2up_Core(string[] pg, int TwoUp)
		{
			double wd = PageSize_W;
			double ht = PageSize_H;
			double Px2, Py2;
			// On portrait media the pair is stacked down the sheet, so the centring offsets swap
			// roles. Otherwise the pair sits across. Example: landscape 1030 x 800, A4 at 0
			// degrees, gutter 10: Px2 = 515 - 210 - 5 = 300 and Py2 = (800 - 297)/2 = 251.5.
			if(MediaSize_H > MediaSize_W && !PageSizeMode)
			{
				if(r_0deg.Checked || r_180deg.Checked)
				{
					wd = PageSize_H;
					ht = PageSize_W;
				}
				Px2 = (W - ht)/2;
				Py2 = H/2 - wd - Gutter/2;
			} else {
				if(r_90deg.Checked || r_270deg.Checked)
				{
					wd = PageSize_H;
					ht = PageSize_W;
				}
				Px2 = W/2 - wd - Gutter/2;
				Py2 = (H - ht)/2;
			}
			// The centring offsets are stored into any grip whose position box is at index 1.
			SetPositionVal(Px2, Py2);

			double mgn1 = GripV_F;
			double mgn2 = GripH_F;
			int flg1 = cB_PosVer_F.SelectedIndex;
			int flg2 = cB_PosHor_F.SelectedIndex;
			if(c_ShowBack.Checked)
			{
				mgn1 = GripV_B;
				mgn2 = GripH_B;
				flg1 = cB_PosVer_B.SelectedIndex;
				flg2 = cB_PosHor_B.SelectedIndex;
			}

			// The anchor starts at the media centre, and an edge alignment moves it by the
			// centring offset minus the grip. Example: Px2 300, grip 20 at index 0 gives 515 - 280
			// = 235, the centre of a 430 mm pair whose left edge sits 20 mm in.
			double Cx2, Cy2;
			Cx2 = W/2;
			Cy2 = H/2;
			if(flg1 == 0) Cx2 = Cx2 - (Px2 - mgn1);
			if(flg1 == 2) Cx2 = Cx2 + (Px2 - mgn1);
			if(flg2 == 0) Cy2 = Cy2 - (Py2 - mgn2);
			if(flg2 == 2) Cy2 = Cy2 + (Py2 - mgn2);

			float x2 = (float)(Cx2 * ratio);
			float y2 = (float)(Cy2 * ratio);
			g.TranslateTransform(x2, y2);

			double Angle = 0.0;
			if(r_90deg.Checked)  Angle = 90.0;
			if(r_180deg.Checked) Angle = 180.0;
			if(r_270deg.Checked) Angle = 270.0;
			// Portrait media rotates the whole pair 90 degrees. Subtracting 90 from Angle keeps
			// the net rotation of each page equal to the chosen one.
			if(MediaSize_W < MediaSize_H)
			{
				g.RotateTransform(90.0F);
				Angle -= 90;
			}
			if(c_ShowBack.Checked && c_TurnOn.Checked) {
				Angle += 180.0;
			}
			// Page centres sit half a page plus half the gutter either side of the anchor. The
			// crop box spans both pages and the gutter.
			double Cx = wd/2 + Gutter/2;
			PrevPageBox(Cx, 0, PageSize_W, PageSize_H, Angle, pg[1]);
			PrevPageBox(-Cx, 0, PageSize_W, PageSize_H, Angle, pg[0]);
			DrawCropMark(0, 0, wd*2 + Gutter, ht, 0, TwoUp);
		}

		void ViewOneupPage()
		{
			double wd = PageSize_W;
			double ht = PageSize_H;
			// A 90 or 270 rotation swaps the page's footprint on the media; the box itself is
			// drawn unswapped and turned by the transform.
			if(r_90deg.Checked || r_270deg.Checked)
			{
				wd = PageSize_H;
				ht = PageSize_W;
			}

			double Angle = 0.0;
			if(r_90deg.Checked)  Angle = 90.0;
			if(r_180deg.Checked) Angle = 180.0;
			if(r_270deg.Checked) Angle = 270.0;
			// Auto turns 90 degrees only when the page and media orientations differ.
			if(r_Auto.Checked) {
				if(PageSize_H > PageSize_W ^ MediaSize_H > MediaSize_W) {
					Angle = 90;
					wd = PageSize_H;
					ht = PageSize_W;
				}
			}

			// Centring offsets: half the spare media in each direction. Example: 1030 x 800 media
			// with a turned A4 (297 x 210) gives 366.5 and 295.
			double Cx = (W - wd)/2;
			double Cy = (H - ht)/2;
			SetPositionVal(Cx, Cy);

			if(c_ShowBack.Checked && c_TurnOn.Checked) Angle += 180.0;
			double mgn1 = GripV_F;
			double mgn2 = GripH_F;
			int flg1 = cB_PosVer_F.SelectedIndex;
			int flg2 = cB_PosHor_F.SelectedIndex;
			if(c_ShowBack.Checked) {
				mgn1 = GripV_B;
				mgn2 = GripH_B;
				flg1 = cB_PosVer_B.SelectedIndex;
				flg2 = cB_PosHor_B.SelectedIndex;
			}

			double Cx2, Cy2;
			Cx2 = W/2;
			Cy2 = H/2;
			// Same anchor rule as View2up_Core: index 0 moves toward the left or top edge, index 2
			// toward the opposite edge.
			if(flg1 == 0) Cx2 = Cx2 - (Cx - mgn1);
			if(flg1 == 2) Cx2 = Cx2 + (Cx - mgn1);
			if(flg2 == 0) Cy2 = Cy2 - (Cy - mgn2);
			if(flg2 == 2) Cy2 = Cy2 + (Cy - mgn2);

			float x2 = (float)(Cx2 * ratio);
			float y2 = (float)(Cy2 * ratio);
			g.TranslateTransform(x2, y2);
			g.RotateTransform((float)Angle);

			string pg = "1";
			if(c_ShowBack.Checked) pg = "2";
			// Auto shows neither a page number nor a triangle, since the final orientation is not
			// fixed.
			if(r_Auto.Checked) pg = "";
			PrevPageBox(0, 0, PageSize_W, PageSize_H, 0, pg);

			// The origin is already at the page centre and rotated, so the crop box uses the
			// unrotated page size.
			DrawCropMark(0, 0, PageSize_W, PageSize_H, 0, 0);
		}

		void DrawMargin() {
			// Each margin line is scaled by ratio and offset by half a pixel before drawing.
			float Mgn_Left   = (float)(D_Margin.L * ratio + 0.5);
			float Mgn_Top    = (float)(D_Margin.T * ratio + 0.5);
			float Mgn_Right  = (float)((MediaSize_W - D_Margin.R)*ratio + 0.5);
			float Mgn_Bottom = (float)((MediaSize_H - D_Margin.B)*ratio + 0.5);
			Pen pen = new Pen(Color.DarkGray, 1);
			pen.DashPattern = new float[] {1, 1};
			g.DrawLine(pen, Mgn_Left, Mgn_Top, Mgn_Right, Mgn_Top);
			g.DrawLine(pen, Mgn_Right, Mgn_Top, Mgn_Right, Mgn_Bottom);
			g.DrawLine(pen, Mgn_Right, Mgn_Bottom, Mgn_Left, Mgn_Bottom);
			g.DrawLine(pen, Mgn_Left, Mgn_Bottom, Mgn_Left, Mgn_Top);
			pen.Dispose();
		}

		void ShowStrip() {
			// The default strip is 125 x 7 mm, inset 25 mm from the corner; index 3 is 400 x 10 mm
			// with no inset. With clipping on, it is placed inside the device margins.
			if(cb_ControlStrip.SelectedIndex == 0) return;
			SolidBrush d = new SolidBrush(Color.LightGray);
			double stpW = 125.0;
			double stpH = 7.0;
			double mgn = 25.0;
			
			if(cb_ControlStrip.SelectedIndex == 3)
			{
				stpW = 400.0;
				stpH = 10.0;
				mgn = 0;
			}
			double MX = 0.0;
			double MY = 0.0;
			double wd = MediaSize_W;
			double ht = MediaSize_H;
			if(c_ClipToEffect.Checked) {
				MX = D_Margin.L;
				MY = D_Margin.T;
				wd -= D_Margin.R;
				ht -= D_Margin.B;
			}

			float cx = (float)((wd - stpW - mgn) * ratio);
			float cy = (float)((MY + 1.5) * ratio);
			float ww = (float)(stpW * ratio);
			float hh = (float)(stpH * ratio);
			// Position 0 is along the top at the right, 1 along the bottom at the left, 2 down the
			// left edge from the top, and 3 up the right edge at the bottom; positions 2 and 3
			// swap width and height.
			if(cb_Pos_Strip.SelectedIndex == 1) {
				cx = (float)((MX + mgn) * ratio);
				cy = (float)((ht - stpH - 1.5) * ratio);
				ww = (float)(stpW * ratio);
				hh = (float)(stpH * ratio);
			}
			if(cb_Pos_Strip.SelectedIndex == 2) {
				cx = (float)((MX + 1.5) * ratio);
				cy = (float)((MY + mgn) * ratio);
				ww = (float)(stpH * ratio);
				hh = (float)(stpW * ratio);
			}
			if(cb_Pos_Strip.SelectedIndex == 3) {
				cx = (float)((wd - stpH - 1.5) * ratio);
				cy = (float)((ht - stpW - mgn) * ratio);
				ww = (float)(stpH * ratio);
				hh = (float)(stpW * ratio);
			}

			g.FillRectangle(d, cx, cy, ww, hh);
			d.Dispose();
		}

		void ShowPosInfo() {
			// Draws a double-headed arrow for each direction that is not at index 1, spanning from
			// the aligned edge to the grip distance. Arrow heads are 5 mm, and the line is thicker
			// while its margin box has focus.
			float arrow = (float)(5.0 * ratio);
			int flg = cB_PosHor_F.SelectedIndex;
			double mgn = GripH_F;
			if(c_ShowBack.Checked) {
				flg = cB_PosHor_B.SelectedIndex;
				mgn = GripH_B;
			}

			if(flg != 1) {
				Pen pen = new Pen(Color.DarkRed, 1);
				if(t_MarginHor_F.Focused || t_MarginHor_B.Focused) pen.Width = 2;
				float Px2, Py2, Py4;
				// The height grip arrow is vertical at 45% of the width: index 0 measures from the
				// top and index 2 from the bottom.
				if(flg == 0) {
					Px2 = 0;
					Py2 = (float)(mgn * ratio - 1);
				} else {
					Px2 = (float)((H - mgn) * ratio + 1);
					Py2 = (float)(H * ratio);
				}
				Py4 = (float)(W * 0.45 * ratio);
				g.DrawLine(pen, Py4, Px2, Py4, Py2);
				g.DrawLine(pen, Py4, Px2, Py4 + arrow, Px2 + arrow);
				g.DrawLine(pen, Py4, Px2, Py4 - arrow, Px2 + arrow);
				g.DrawLine(pen, Py4, Py2, Py4 - arrow, Py2 - arrow);
				g.DrawLine(pen, Py4, Py2, Py4 + arrow, Py2 - arrow);
				pen.Dispose();
			}

			flg = cB_PosVer_F.SelectedIndex;
			mgn = GripV_F;
			if(c_ShowBack.Checked) {
				mgn = GripV_B;
				flg = cB_PosVer_B.SelectedIndex;
			}

			if(flg != 1) {
				Pen pen = new Pen(Color.DarkRed, 1);
				if(t_MarginVer_F.Focused || t_MarginVer_B.Focused) pen.Width = 2;
				float Px2, Px4, Py2;
				// The width grip arrow is horizontal at 45% of the height: index 0 measures from
				// the left and index 2 from the right.
				if(flg == 0) {
					Px2 = 0;
					Px4 = (float)(mgn * ratio - 2);
				} else {
					Px2 = (float)((W - mgn) * ratio + 2);
					Px4 = (float)(W * ratio);
				}
				Py2 = (float)(H * 0.45 * ratio);
				g.DrawLine(pen, Px2, Py2, Px4, Py2);
				g.DrawLine(pen, Px2, Py2, Px2 + arrow, Py2 + arrow);
				g.DrawLine(pen, Px2, Py2, Px2 + arrow, Py2 - arrow);
				g.DrawLine(pen, Px4, Py2, Px4 - arrow, Py2 + arrow);
				g.DrawLine(pen, Px4, Py2, Px4 - arrow, Py2 - arrow);
				pen.Dispose();
			}
		}

		void DrawCropMark(double cx, double cy, double wd, double ht, double Angle, int TwoUp) {
			// Draws in the current transform around a block centred at (cx, cy). Style 1 draws
			// eight corner ticks from 3 mm out to CropLength + 3 mm. Style 2 adds a second set
			// offset by the 3 mm gap. Callers pass Angle 0, so no swap takes place.
			if(Crop == 0) return;
			double flg;
			if(Angle == 90.0 || Angle == 270.0) { // Swap wd/ht
				flg = wd;
				wd = ht;
				ht = flg;
			}
			float cLeft  = (float)((cx - wd/2)*ratio);
			float cRight = (float)((cx + wd/2)*ratio);
			float cTop   = (float)((cy - ht/2)*ratio);
			float cBtm   = (float)((cy + ht/2)*ratio);
			float cLngth = (float)((CropLength + 3.0) * ratio);
			float cGap   = (float)(3.0 * ratio);
			float cWd    = (float)(Gutter * ratio / 2.0);

			// draw basic cropmark
			g.DrawLine(pn, cLeft - cLngth, cTop, cLeft - cGap, cTop);
			g.DrawLine(pn, cLeft, cTop - cLngth, cLeft, cTop - cGap);
			g.DrawLine(pn, cRight + cLngth, cTop, cRight + cGap, cTop);
			g.DrawLine(pn, cRight, cTop - cLngth, cRight, cTop - cGap);
			g.DrawLine(pn, cLeft - cLngth, cBtm, cLeft - cGap, cBtm);
			g.DrawLine(pn, cLeft, cBtm + cLngth, cLeft, cBtm + cGap);
			g.DrawLine(pn, cRight + cLngth, cBtm, cRight + cGap, cBtm);
			g.DrawLine(pn, cRight, cBtm + cLngth, cRight, cBtm + cGap);
			if(Crop == 2)
			{
				g.DrawLine(pn, cLeft - cGap, cTop, cLeft - cGap, cTop - cLngth);
				g.DrawLine(pn, cLeft, cTop - cGap, cLeft - cLngth, cTop - cGap);
				g.DrawLine(pn, cRight + cGap, cTop, cRight + cGap, cTop - cLngth);
				g.DrawLine(pn, cRight, cTop - cGap, cRight + cLngth, cTop - cGap);
				g.DrawLine(pn, cLeft - cGap, cBtm + cLngth, cLeft - cGap, cBtm);
				g.DrawLine(pn, cLeft - cLngth, cBtm + cGap, cLeft, cBtm + cGap);
				g.DrawLine(pn, cRight + cGap, cBtm + cLngth, cRight + cGap, cBtm);
				g.DrawLine(pn, cRight + cLngth, cBtm + cGap, cRight, cBtm + cGap);
			}

			// Centre marks are short ticks two gaps long on the block's centre lines. For two
			// pages they sit at the middle of each page instead of the block centre.
			if(c_CenterCrop.Checked && c_CenterCrop.Visible)
			{
				g.DrawLine(pn, cLeft - cGap, 0, cLeft - 3*cGap, 0);
				g.DrawLine(pn, cRight + cGap, 0, cRight + 3*cGap, 0);
				if(TwoUp == 0)
				{
					g.DrawLine(pn, 0, cTop - cGap, 0, cTop - 3*cGap);
					g.DrawLine(pn, 0, cBtm + cGap, 0, cBtm + 3*cGap);					
				} else {
					g.DrawLine(pn, (cLeft + cWd)/2 - cWd, cTop - cGap, (cLeft + cWd)/2 - cWd, cTop - 3*cGap);
					g.DrawLine(pn, (cLeft + cWd)/2 - cWd, cBtm + cGap, (cLeft + cWd)/2 - cWd, cBtm + 3*cGap);
					g.DrawLine(pn, (cRight - cWd)/2 + cWd, cTop - cGap, (cRight - cWd)/2 + cWd, cTop - 3*cGap);
					g.DrawLine(pn, (cRight - cWd)/2 + cWd, cBtm + cGap, (cRight - cWd)/2 + cWd, cBtm + 3*cGap);
				}
			}
			// TwoUp 1 adds ticks at both gutter edges. TwoUp 2 adds a centre fold tick and, with
			// style 2, gutter ticks at 75% of the length.
			if(TwoUp == 1)
			{
				g.DrawLine(pn, cWd, cTop - cGap, cWd, cTop - cLngth);
				g.DrawLine(pn, cWd, cBtm + cGap, cWd, cBtm + cLngth);
				g.DrawLine(pn, - cWd, cTop - cGap, - cWd, cTop - cLngth);
				g.DrawLine(pn, - cWd, cBtm + cGap, - cWd, cBtm + cLngth);
			}
			if(TwoUp == 2)
			{
				g.DrawLine(pn, 0, cTop - cGap, 0, cTop - cLngth);
				g.DrawLine(pn, 0, cBtm + cGap, 0, cBtm + cLngth);
				if(Crop == 2)
				{
					cLngth *= 0.75F;
					g.DrawLine(pn, cWd, cTop - cGap, cWd, cTop - cLngth);
					g.DrawLine(pn, cWd, cBtm + cGap, cWd, cBtm + cLngth);
					g.DrawLine(pn, - cWd, cTop - cGap, - cWd, cTop - cLngth);
					g.DrawLine(pn, - cWd, cBtm + cGap, - cWd, cBtm + cLngth);
				}
			}
		}

		/// <summary>
		/// Moves to the page centre, rotates, then fills and outlines a page-sized box and adds the
		/// triangle and the number. Rotation and translation are undone in reverse order so the
		/// caller's transform is left as it was.
		/// </summary>
		void PrevPageBox(double cx, double cy, double ww, double hh, double Angle, string PageNum) {
			// 原点移動
			float tfx = (float)(cx * ratio);
			float tfy = (float)(cy * ratio);
			g.TranslateTransform(tfx, tfy);
			// Draw Paper
			g.RotateTransform((float)Angle);
			float ofx = (float)(-ww/2 * ratio);
			float ofy = (float)(-hh/2 * ratio);
			float www = (float)(ww * ratio + 0.5);
			float hhh = (float)(hh * ratio + 0.5);

			g.FillRectangle(sb, ofx, ofy, www, hhh);
			DrawOutline(ofx, ofy, www-1, hhh-1);
			if(PageNum != "") {
				// Draw triangle
				DrawTriangle(www, hhh);
				// Write No.
				DrawText(ww, hh, PageNum);
			}

			// 原点戻し
			g.RotateTransform(-(float)Angle);
			g.TranslateTransform(-tfx, -tfy);
		}

		void DrawText(double ww, double hh, string s) {
			// The number uses fixed 20 pt Arial, centred horizontally on the origin; its size is
			// not scaled by ratio.
			Font font = new Font("Arial", 20);
			SizeF siz = g.MeasureString(s, font);
			RectangleF rect = new RectangleF(-siz.Width / 2, -10, siz.Width, 30);
			SolidBrush brush = new SolidBrush(Color.DarkGray);
			g.DrawString(s, font, brush, rect);
			font.Dispose();
			brush.Dispose();
		}

		void DrawOutline(float x, float y, float w, float h) {
			g.DrawLine(pn, x, y, x + w, y);
			g.DrawLine(pn, x + w, y, x + w, y + h);
			g.DrawLine(pn, x + w, y + h, x, y + h);
			g.DrawLine(pn, x, y + h, x, y);
		}

		/// <summary>
		/// The apex points toward the page's top. Its half-width is a third of the smaller pixel
		/// side of the box.
		/// </summary>
		void DrawTriangle(double ww, double hh) {
			float P = (float)ww;
			if(hh < ww) P = (float)hh;
			P /= 3;
			g.DrawLine(pn, -P, P, P, P);
			g.DrawLine(pn, P, P, 0, -P);
			g.DrawLine(pn, 0, -P, -P, P);
		}

		/// <summary>
		/// Only directions at index 1 take the computed offset. A negative offset (page larger than
		/// media) is still stored, but the box is blanked.
		/// </summary>
		void SetPositionVal(double cMarginX, double cMarginY)
		{
			if(cB_PosVer_F.SelectedIndex == 1)
			{
				GripV_F = cMarginX;
				if(cMarginX >= 0) t_MarginVer_F.Text = cMarginX.ToString();
				 else t_MarginVer_F.Text = "";
			}
			if(cB_PosHor_F.SelectedIndex == 1)
			{
				GripH_F = cMarginY;
				if(cMarginY >= 0) t_MarginHor_F.Text = cMarginY.ToString();
				 else t_MarginHor_F.Text = "";
			}
			if(cB_PosVer_B.SelectedIndex == 1)
			{
				GripV_B = cMarginX;
				if(cMarginX >= 0) t_MarginVer_B.Text = cMarginX.ToString();
				 else t_MarginVer_B.Text = "";
			}
			if(cB_PosHor_B.SelectedIndex == 1)
			{
				GripH_B = cMarginY;
				if(cMarginY >= 0) t_MarginHor_B.Text = cMarginY.ToString();
				 else t_MarginHor_B.Text = "";
			}
		}

		void SetPrevPanel()
		{
			// A zero height means no media has been loaded yet, so there is nothing to scale.
			if(MediaSize_H == 0) return;

			// In page-size mode the media is the page, or the pair plus gutter, with a border LM
			// on each side: 10 mm with crop marks, 20 mm with a text bar or strip. Example: one-up
			// A4 at 0 degrees with crops gives 230 x 317.
			if(PageSizeMode) {
				double LM = 0.0;
				if(!r_Crop0.Checked) LM = 10.0;
				if(cb_TextBar.SelectedIndex != 0 || cb_ControlStrip.SelectedIndex != 0) LM = 20.0;
				if(r_OneUp.Checked) {
					if(r_90deg.Checked || r_270deg.Checked)
					{
						MediaSize_W = PageSize_H + LM * 2;
						MediaSize_H = PageSize_W + LM * 2;
					} else {
						MediaSize_W = PageSize_W + LM * 2;
						MediaSize_H = PageSize_H + LM * 2;
					}
				} else {
					if(r_90deg.Checked || r_270deg.Checked)
					{
						MediaSize_W = PageSize_H * 2 + Gutter + LM * 2;
						MediaSize_H = PageSize_W + LM * 2;
					} else {
						MediaSize_W = PageSize_W * 2 + Gutter + LM * 2;
						MediaSize_H = PageSize_H + LM * 2;
					}
				}
				t_MediaSize_W.Text = MediaSize_W.ToString();
				t_MediaSize_H.Text = MediaSize_H.ToString();
			}

			W = MediaSize_W;
			H = MediaSize_H;
			Panel_w0 = panel1.Size.Width - 30;
			Panel_h0 = panel1.Size.Height - 60;
			// The preview is fitted by the tighter axis and centred along the other; the extra 4
			// px allows for the border.
			double ratioW = Panel_w0/W;
			double ratioH = Panel_h0/H;
			if(ratioW > ratioH) {
				PanelPrev.Width = ((int)(Panel_h0 * W / H)) + 4;
				PanelPrev.Height = Panel_h0 + 4;
				PanelPrev.Left = Panel_x0 + (Panel_w0 - PanelPrev.Width) / 2;
				PanelPrev.Top = Panel_y0;
				ratio = Panel_h0 / H;
			} else {
				PanelPrev.Width = Panel_w0 + 4;
				PanelPrev.Height = ((int)(Panel_w0 * H / W)) + 4;
				PanelPrev.Left = Panel_x0;
				PanelPrev.Top = Panel_y0 + (Panel_h0 - PanelPrev.Height) / 2;
				ratio = Panel_w0 / W;
			}
			// Every resize or recompute also marks the loaded feature as modified through
			// ChangeName.
			PanelPrev.Refresh();
			ChangeName();
		}

		void panel1_Resize(object sender, EventArgs e)
		{
			SetPrevPanel();
		}

		void ShowPreview()
		{
			// Marks the feature modified and repaints. Centre crop is enabled only with crop
			// marks, but the crop length box is only ever enabled here, never disabled.
			ChangeName();
			PanelPrev.Refresh();
			if(Crop != 0 && c_CenterCrop.Visible) c_CenterCrop.Enabled = true; else c_CenterCrop.Enabled = false;
			if(Crop != 0) t_CropLength.Enabled = true;
		}

		void CheckMarginVal()
		{
			// Caps each edge grip so the page stays on the media. The limit is media size minus
			// page size (rotated when needed), minus the top or left margin when clipping.
			// Example: media height 800, page 297, top margin 10 clipped gives a TrimH of 493.
			double WV = PageSize_W;
			double HV = PageSize_H;
			if(r_90deg.Checked || r_270deg.Checked || (r_Auto.Checked && MediaSize_H < MediaSize_W))
			{
				WV = PageSize_H;
				HV = PageSize_W;
			}
			int flg = 0;
			if(c_ClipToEffect.Checked) flg = 1;
			double TrimH = MediaSize_H - HV - flg * D_Margin.T;
			// Which height index is capped depends on media orientation: index 2 for portrait
			// media, index 0 for landscape.
			if(MediaSize_H > MediaSize_W)
			{
				if(cB_PosHor_F.SelectedIndex == 2 && GripH_F > TrimH)
				{
					GripH_F = TrimH;
					t_MarginHor_F.Text = GripH_F.ToString();
				}
				if(cB_PosHor_B.SelectedIndex == 2 && GripH_B > TrimH)
				{
					GripH_B = TrimH;
					t_MarginHor_B.Text = GripH_B.ToString();
				}
			} else {
				if(cB_PosHor_F.SelectedIndex == 0 && GripH_F > TrimH)
				{
					GripH_F = TrimH;
					t_MarginHor_F.Text = GripH_F.ToString();
				}
				if(cB_PosHor_B.SelectedIndex == 0 && GripH_B > TrimH)
				{
					GripH_B = TrimH;
					t_MarginHor_B.Text = GripH_B.ToString();
				}
			}
			double TrimW = MediaSize_W - WV - flg * D_Margin.L;
			if(cB_PosVer_F.SelectedIndex == 2 && GripV_F > TrimW)
			{
				GripV_F = TrimW;
				t_MarginVer_F.Text = GripV_F.ToString();
			}
			if(cB_PosVer_B.SelectedIndex == 2 && GripV_B > TrimW)
			{
				GripV_B = TrimW;
				t_MarginVer_B.Text = GripV_B.ToString();
			}
		}

		void ChangeName()
		{
			// A leading "*" marks the loaded feature as changed and enables Save. A name starting
			// with "-" (nothing loaded) or already starred is left alone. The label must not be
			// empty.
			if(l_PfName.Text[0] != '-' && l_PfName.Text[0] != '*') {
				l_PfName.Text = "*"+l_PfName.Text;
				btn_Save.Enabled = true;
			}
		}

		void cB_PosVer_F_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Shared by all four position boxes, which are told apart by Name. Index 1 disables
			// the matching margin box because the offset is computed. Other indices clamp negative
			// grips, left by an oversize page, to 0.
			ComboBox cb = (ComboBox)sender;
			if(cb.SelectedIndex == 1) {
				if(cb.Name == "cB_PosVer_F") t_MarginVer_F.Enabled = false;
				if(cb.Name == "cB_PosHor_F") t_MarginHor_F.Enabled = false;
				if(cb.Name == "cB_PosVer_B") t_MarginVer_B.Enabled = false;
				if(cb.Name == "cB_PosHor_B") t_MarginHor_B.Enabled = false;
			} else {
				if(cb.Name == "cB_PosVer_F") t_MarginVer_F.Enabled = true;
				if(cb.Name == "cB_PosHor_F") t_MarginHor_F.Enabled = true;
				if(cb.Name == "cB_PosVer_B") t_MarginVer_B.Enabled = true;
				if(cb.Name == "cB_PosHor_B") t_MarginHor_B.Enabled = true;
				if(GripV_F < 0) GripV_F = 0;
				if(GripV_B < 0) GripV_B = 0;
				if(GripH_F < 0) GripH_F = 0;
				if(GripH_B < 0) GripH_B = 0;
			}
			// When single-sided, the front choice is copied to the back. Ready is dropped so the
			// back box's own change event returns after updating only its enabled state.
			if(!Ready) return;
			Ready = false;
			if(!c_DoubleSide.Checked )
			{
				if(cb.Name == "cB_PosVer_F") {
					cB_PosVer_B.SelectedIndex = cB_PosVer_F.SelectedIndex;
					t_MarginVer_B.Enabled = t_MarginVer_F.Enabled;
				}
				if(cb.Name == "cB_PosHor_F") {
					cB_PosHor_B.SelectedIndex = cB_PosHor_F.SelectedIndex;
					t_MarginHor_B.Enabled = t_MarginHor_F.Enabled;
				}
			}
			ShowPreview();
			Ready = true;
		}

		void t_MediaSize_W_Enter(object sender, EventArgs e)
		{
			// The text is saved so a bad or escaped edit can restore it. The four grip boxes
			// repaint so their arrow turns bold.
			TextBox tb = (TextBox)sender;
			tmpStr = tb.Text;
			if(tb.Name == "t_MarginVer_F" ||
				tb.Name == "t_MarginVer_B" ||
				tb.Name == "t_MarginHor_F" ||
				tb.Name == "t_MarginHor_B")
			{
				PanelPrev.Refresh();
			}
		}

		double GetVal(object sender, KeyEventArgs e) {
			// Non-Return keys give -1. Unparseable or negative text restores the saved text and
			// also gives -1.
			if(e.KeyCode != Keys.Return) return -1;
			TextBox tb = (TextBox)sender;
			double ret;
			try{
				ret = double.Parse(tb.Text);
			} catch {
				ret = -1.0;
			}
			if(ret < 0) tb.Text = tmpStr;
			return ret;
		}

		double _GetVal(object sender)
		{
			// Same as GetVal without the key check; both the Leave and KeyDown handlers rely on
			// its -1 for rejected input.
			TextBox tb = (TextBox)sender;
			double ret;
			try{
				ret = double.Parse(tb.Text);
			} catch {
				ret = -1.0;
			}
			if(ret < 0) tb.Text = tmpStr;
			return ret;
		}

		void t_MediaSize_W_KeyDown(object sender, KeyEventArgs e)
		{
			// Changing a media dimension renames the media "Custom", stores it in working column 0
			// and writes it to the device file at once, then rescales the preview.
			if(e.KeyCode != Keys.Return) return;
			double val = _GetVal(sender);
			if(val < 0) return;
			TextBox tb = (TextBox)sender;
			if(tb.Name == "t_MediaSize_W") MediaSize_W = val;
			if(tb.Name == "t_MediaSize_H") MediaSize_H = val;
			cb_MediaType.Text = "Custom";
			MediaInfo[0,0] = cb_MediaType.Text;
			MediaInfo[1,0] = t_MediaSize_W.Text;
			MediaInfo[2,0] = t_MediaSize_H.Text;
			SaveMediaInfo(cb_Device.Text);
			SetPrevPanel();
		}

		void t_MediaSize_W_Leave(object sender, EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			// An unchanged box does nothing. The Margin boxes also use this handler, but only the
			// two media size boxes update the size fields.
			if(tb.Text == tmpStr) return;
			double val = _GetVal(sender);
			if(val < 0) return;
			if(tb.Name == "t_MediaSize_W") MediaSize_W = val;
			if(tb.Name == "t_MediaSize_H") MediaSize_H = val;

			if(tb.Text != tmpStr) cb_MediaType.Text = "Custom";
			MediaInfo[0,0] = cb_MediaType.Text;
			MediaInfo[1,0] = t_MediaSize_W.Text;
			MediaInfo[2,0] = t_MediaSize_H.Text;
			SaveMediaInfo(cb_Device.Text);
			SetPrevPanel();
		}

		void t_DMargin_T_KeyDown(object sender, KeyEventArgs e)
		{
			// Margin edits on Return go into working column 0 and are repainted. The device file
			// receives them through the next SaveMediaInfo, for example on close.
			if(e.KeyCode != Keys.Return) return;
			double val = _GetVal(sender);
			if(val < 0) return;
			TextBox tb = (TextBox)sender;
			if(tb.Name == "t_DMargin_T") D_Margin.T = val;
			if(tb.Name == "t_DMargin_B") D_Margin.B = val;
			if(tb.Name == "t_DMargin_L") D_Margin.L = val;
			if(tb.Name == "t_DMargin_R") D_Margin.R = val;
			MediaInfo[3,0] = t_DMargin_L.Text;
			MediaInfo[4,0] = t_DMargin_R.Text;
			MediaInfo[5,0] = t_DMargin_T.Text;
			MediaInfo[6,0] = t_DMargin_B.Text;
			PanelPrev.Refresh();
		}

		void _SetMarginVal(object sender)
		{
			// When single-sided, front grips are copied to the back grips and boxes; back edits
			// change only the back.
			double val = _GetVal(sender);
			if(val < 0) return;
			TextBox tb = (TextBox)sender;
			if(tb.Name == "t_MarginVer_F") {
				GripV_F = val;
				if(!c_DoubleSide.Checked) {
					GripV_B = val;
					t_MarginVer_B.Text = tb.Text;
				}
			}
			if(tb.Name == "t_MarginHor_F") {
				GripH_F = val;
				if(!c_DoubleSide.Checked) {
					GripH_B = val;
					t_MarginHor_B.Text = tb.Text;
				}
			}
			if(tb.Name == "t_MarginVer_B") GripV_B = val;
			if(tb.Name == "t_MarginHor_B") GripH_B = val;
			ShowPreview();
		}

		void t_MarginVer_F_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode != Keys.Return) return;
			_SetMarginVal(sender);
		}

		void t_MarginVer_F_Leave(object sender, EventArgs e)
		{
			// Leave applies the edit only when the text changed since Enter.
			TextBox tb = (TextBox)sender;
			if(tb.Text == tmpStr) return;
			_SetMarginVal(sender);
		}

		void t_PageSize_W_KeyDown(object sender, KeyEventArgs e)
		{
			TextBox tb = (TextBox)sender;
			// Return applies the size and marks the page "Custom", so SetPageSize would fall back
			// to entry 0 if it ran now. Escape restores the text.
			if(e.KeyCode == Keys.Return)
			{
				double val = _GetVal(sender);
				if(val < 0) return;
				if(tb.Name == "t_PageSize_W") PageSize_W = val;
				if(tb.Name == "t_PageSize_H") PageSize_H = val;
				cb_PageSize.Text = "Custom";
				SetPrevPanel();
			} else if(e.KeyCode == Keys.Escape)
			{
				tb.BackColor = Color.White;
				tb.Text = tmpStr;
			}
		}

		void t_PageSize_W_Leave(object sender, EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			if(tb.Text == tmpStr) return;
			double val = _GetVal(sender);
			if(val < 0) return;
			if(tb.Name == "t_PageSize_W") PageSize_W = val;
			if(tb.Name == "t_PageSize_H") PageSize_H = val;

			if(tb.Text != tmpStr) cb_PageSize.Text = "Custom";
			SetPrevPanel();
		}

		void t_Gutter_KeyDown(object sender, KeyEventArgs e)
		{
			TextBox tb = (TextBox)sender;
			if(e.KeyCode == Keys.Return) {
				double val = _GetVal(sender);
				if(val < 0) return;
				Gutter = val;
				// In page-size mode the gutter is part of the computed media, so the preview is
				// rescaled before repainting.
				if(PageSizeMode) SetPrevPanel();
				ShowPreview();
			} else if(e.KeyCode == Keys.Escape) {
				tb.Text = tmpStr;
			}
		}

		void t_Gutter_Leave(object sender, EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			if(tb.Text == tmpStr) return;
			double val = _GetVal(sender);
			if(val < 0) return;
			Gutter = val;
			if(PageSizeMode) SetPrevPanel();
			ShowPreview();
		}

		void t_CropLength_KeyDown(object sender, KeyEventArgs e) {
			TextBox tb = (TextBox)sender;
			if(e.KeyCode == Keys.Escape) tb.Text = tmpStr;
			// Return reuses the Leave logic and passes null event args, which that handler does
			// not read.
			if(e.KeyCode == Keys.Return) t_CropLength_Leave(sender, null);
		}

		void t_CropLength_Leave(object sender, EventArgs e) {
			// Accepts 1 to 20 mm; anything else, including text rejected by _GetVal, restores the
			// saved text.
			double val = _GetVal(sender);
			if(val < 1 || val > 20) {
				TextBox tb = (TextBox)sender;
				tb.Text = tmpStr;
			} else {
				CropLength = val;
				ShowPreview();
			}
		}

		void r_Crop0_CheckedChanged(object sender, EventArgs e)
		{
			// All three crop radios share this handler. CheckedChanged fires for both the
			// unchecked and the checked button, so only the newly checked one acts. In page-size
			// mode the border depends on crop marks, so the media is recomputed.
			RadioButton cb = (RadioButton)sender;
			if(!cb.Checked) return;
			Crop = 0;
			if(cb.Name == "r_Crop1") Crop = 1;
			if(cb.Name == "r_Crop2") Crop = 2;
			if(Crop != 0) {
				c_CenterCrop.Enabled = t_CropLength.Enabled = true;
			} else {
				c_CenterCrop.Enabled = t_CropLength.Enabled = false;
			}
			if(PageSizeMode) SetPrevPanel(); else ShowPreview();
		}

		void r_OneUp_CheckedChanged(object sender, EventArgs e)
		{
			// Returns for the unchecked event. Scheme 0 re-enables the rotation group and Auto,
			// which the two-page schemes turn off.
			if(!r_OneUp.Checked) return;
			g_2up.Enabled = false;
			g_PageRotate.Enabled = true;
			r_Auto.Enabled = true;
			Scheme = 0;
			if(PageSizeMode) SetPrevPanel();
			ShowPreview();
		}

		void r_TwoUp_CheckedChanged(object sender, EventArgs e)
		{
			// With no two-page choice yet, selecting index 0 raises cb_2up's event, which sets the
			// scheme.
			if(!Ready) return;
			if(!r_TwoUp.Checked) return;
			g_2up.Enabled = true;
			if(cb_2up.SelectedIndex != -1) _SetTwoUpScheme();
			else cb_2up.SelectedIndex = 0;
			if(PageSizeMode) SetPrevPanel();
			r_Auto.Enabled = false;
		}

		void cb_2up_SelectedIndexChanged(object sender, EventArgs e)
		{
			_SetTwoUpScheme();
		}

		void _SetTwoUpScheme() {
			// cb_2up index map: 0 and 1 are two-up left-to-right and right-to-left, 2 is repeat, 3
			// and 4 are Perfect_2 with left or right binding, 5 and 6 are saddle stitch left or
			// right.
			int selct = cb_2up.SelectedIndex;
			if(selct == 0 || selct == 1) Scheme = 1;
			if(selct == 2) Scheme = 2;
			if(selct == 3 || selct == 4) Scheme = 3;
			if(selct == 5 || selct == 6) Scheme = 4;

			if(selct == 0) fillorder = 0;
			if(selct == 1) fillorder = 1;
			if(selct == 3 || selct == 5) BindEdge = 0;
			if(selct == 4 || selct == 6) BindEdge = 1;
			Ready = false;
			// Schemes 3 and 4 lock rotation to the media orientation. In page-size mode they fold
			// 270 to 90 and 180 to 0. Ready is false so the rotation handler does not repaint
			// midway.
			if(Scheme <= 2) {
				Btn_Setup.Enabled = false;
				g_PageRotate.Enabled = true;
				r_Auto.Enabled = false;
			}
			else {
				Btn_Setup.Enabled = true;
				g_PageRotate.Enabled = false;
				if(!PageSizeMode) {
					if(MediaSize_H > MediaSize_W) r_90deg.Checked = true;
					else r_0deg.Checked = true;
				} else {
					if(r_270deg.Checked) r_90deg.Checked = true;
					if(r_180deg.Checked) r_0deg.Checked = true;
				}
			}
			Ready = true;
			ShowPreview();
		}

		void cb_MediaType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(!Ready) return;
			// Copies the chosen column (combo index + 1) into working column 0, eleven rows, then
			// reparses it.
			int selct = cb_MediaType.SelectedIndex + 1;
			for(int i=0; i<11; i++) MediaInfo[i,0] = MediaInfo[i,selct];
			SetMediaInfo();
			SetPrevPanel();
			ChangeName();
		}

		void cb_PageSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(!Ready) return;
			SetPageSize();
			SetPrevPanel();
		}

		void cb_Device_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(!Ready) return;
			// The last device entry switches to page-size mode; any other entry loads that
			// device's media table.
			if(cb_Device.SelectedIndex < (cb_Device.Items.Count - 1)) GetMediaInfo(cb_Device.Text); else SetToPageSizemode();
			SetMediaInfo();
			SetPrevPanel();
			ChangeName();
		}

		void c_DoubleSide_CheckedChanged(object sender, EventArgs e)
		{
			if(!Ready) return;
			// Turning single-sided copies the front settings to the back, clears the turn option
			// and hides the back tab. Turning it on shows the back tab and switches to it.
			if(!c_DoubleSide.Checked)
			{
				cB_PosVer_B.SelectedIndex = cB_PosVer_F.SelectedIndex;
				cB_PosHor_B.SelectedIndex = cB_PosHor_F.SelectedIndex;
				t_MarginVer_B.Text = t_MarginVer_F.Text;
				t_MarginHor_B.Text = t_MarginHor_F.Text;
				GripV_B = GripV_F;
				GripH_B = GripH_F;
                panel_Back.Enabled = false;
				c_TurnOn.Enabled = false;
				c_TurnOn.Checked = false;
				_tabPageManager.ChangeTabPageVisible(1, false);
			} 
			else 
			{
				panel_Back.Enabled = true;
				c_TurnOn.Enabled = true;
				t_MarginVer_B.Enabled = true;
				t_MarginHor_B.Enabled = true;
				// Back margin boxes stay disabled where their position is at index 1.
				if(cB_PosVer_B.SelectedIndex == 1) t_MarginVer_B.Enabled = false; 
				if(cB_PosHor_B.SelectedIndex == 1) t_MarginHor_B.Enabled = false; 
				_tabPageManager.ChangeTabPageVisible(1, true);
				this.tc_Pos.SelectedIndex = 1;
			}
			PanelPrev.Refresh();
		}

		void r_0deg_CheckedChanged(object sender, EventArgs e)
		{
			// Fires for both the unchecked and the checked radio; only the checked one repaints.
			if(!Ready) return;
			RadioButton cb = (RadioButton)sender;
			if(!cb.Checked) return;
			if(PageSizeMode) SetPrevPanel();
			ShowPreview();
		}

		void c_ShowBack_CheckedChanged(object sender, EventArgs e)
		{
			// Also handles the strip and text bar boxes. In page-size mode they change the border,
			// so the media is recomputed.
			if(!Ready) return;
			ChangeName();
			if(PageSizeMode) SetPrevPanel();
			PanelPrev.Refresh();
		}

		void c_ClipToEffect_CheckedChanged(object sender, EventArgs e)
		{
			if(!Ready) return;
			ShowPreview();
		}

		void c_CenterCrop_CheckedChanged(object sender, EventArgs e)
		{
			if(!Ready) return;
			ShowPreview();
		}

		void tabP_Back_Enter(object sender, System.EventArgs e)
		{
			// Opening a tab shows that side in the preview through c_ShowBack's handler.
			c_ShowBack.Checked = true;
		}

		void tabP_Front_Enter(object sender, System.EventArgs e)
		{
			c_ShowBack.Checked = false;
		}

		void SetValA(string Key, string Val)
		{
			// Replaces every line containing the key with the key, a space and the value. Keys
			// carry their leading tabs, so indentation is kept.
			for(int i=0; i<SiCom.Length; i++)
			{
				if(SiCom[i].Contains(Key))
				{
					SiCom[i] = Key + " " + Val;
				}
			}
		}
		void SetVal(string Key, string Val)
		{
			// Like SetValA but replaces only the first matching line.
			for(int i=0; i<SiCom.Length; i++)
			{
				if(SiCom[i].Contains(Key))
				{
					SiCom[i] = Key + " " + Val;
					return;
				}
			}
		}

		/// <summary>
		/// Writes four space-separated values after the key; _GetVal with N reads them back by
		/// position.
		/// </summary>
		void SetVals(string Key, string Val1, string Val2, string Val3, string Val4)
		{
			for(int i=0; i<SiCom.Length; i++)
			{
				if(SiCom[i].Contains(Key))
				{
					 SiCom[i] = Key + " " + Val1 + " " + Val2 + " " + Val3 + " " + Val4;
					return;
				}
			}
		}

		void SetVal(string Key, double Val)
		{
			// Appends " mm". Example: 12.5 becomes "12.5 mm".
			SetVal(Key, Val.ToString() + " mm");
		}

		void SetVal2(string Key, string Val)
		{
			// Replaces only the second line containing the key; SetPosVal_B uses this for the
			// back-side entries.
			int cnt = 0;
			for(int i=0; i<SiCom.Length; i++)
			{
				if(SiCom[i].Contains(Key))
				{
					if(cnt != 0)
					{
						SiCom[i] = Key + " " + Val;
						return;
					} else cnt++;
				}
			}
		}

		void SetVal2(string Key, double Val)
		{
			SetVal2(Key, Val.ToString() + " mm");
		}

		void ExchangeVal(string Key, string Val)
		{
			// Replaces the whole line, key included. This turns a placeholder line into a live
			// statement.
			for(int i=0; i<SiCom.Length; i++)
			{
				if(SiCom[i].Contains(Key))
				{
					SiCom[i] = Val;
					return;
				}
			}
		}

		void SetPosVal_F(string Key1, double Mgn, string Key2, string dr)
		{
			SetVal(Key1, Mgn);
			SetVal(Key2, dr);
		}

		void SetPosVal_B(string Key1, double Mgn, string Key2, string dr)
		{
			SetVal2(Key1, Mgn);
			SetVal2(Key2, dr);
		}

		void _OverSize()
		{
			// Index 2 maps the front alignment to an anchor name. On landscape media the axes
			// swap, with v = 2 - horizontal index. Example: landscape, horizontal 0 and vertical 1
			// give v 2 and h 1, so TopCenter.
			if(cb_OutSize.SelectedIndex == 0)
			{
				SetVal("\t/OverSize", "(AbortJob)");
			} else if(cb_OutSize.SelectedIndex == 1)
			{
				SetVal("\t/OverSize", "(ScaleToFit)");
			} else {
				int v, h;
				if(MediaSize_H > MediaSize_W) {
					v = cB_PosVer_F.SelectedIndex;
					h = cB_PosHor_F.SelectedIndex;
				} else {
					v = (cB_PosHor_F.SelectedIndex - 1) * -1 + 1;
					h = cB_PosVer_F.SelectedIndex;
				}
				string doA = "(CropCenter)";
				if(h == 0 && v == 1) doA = "(CenterLeft)";
				if(h == 2 && v == 1) doA = "(CenterRight)";
				if(h == 1 && v == 0) doA = "(BottomCenter)";
				if(h == 1 && v == 2) doA = "(TopCenter)";
				if(h == 0 && v == 0) doA = "(BottomLeft)";
				if(h == 2 && v == 0) doA = "(BottomRight)";
				if(h == 0 && v == 2) doA = "(TopLeft)";
				if(h == 2 && v == 2) doA = "(TopRight)";
				SetVal("\t/OverSize", doA);
			}
		}

		void SetPrefs(string Comment)
		{
			// Writes the "%" settings lines that _ReadApriData reads back, in the field order it
			// expects.
			SetVal("%Comment", Comment);
			SetVal("%Device", cb_Device.Text);
			SetVal("%MediaSize", cb_MediaType.Text);
			SetVals("%Margin", t_DMargin_T.Text, t_DMargin_B.Text, t_DMargin_L.Text, t_DMargin_R.Text);
			SetVal("%PageSize", cb_PageSize.Text);
			SetVal("%Scheme", Scheme.ToString());
			SetVal("%CropMark", Crop.ToString());
			SetVals("%VerAllign", cB_PosVer_F.SelectedIndex.ToString(), t_MarginVer_F.Text, t_MarginVer_B.Text, cB_PosVer_B.SelectedIndex.ToString());
			SetVals("%HorAllign", cB_PosHor_F.SelectedIndex.ToString(), t_MarginHor_F.Text, t_MarginHor_B.Text, cB_PosHor_B.SelectedIndex.ToString());
			SetVal("%ClipTo", c_ClipToEffect.Checked.ToString());
			string paras = "";
			paras += cb_TextBar.SelectedIndex.ToString();
			paras += cb_Pos_TextBar.SelectedIndex.ToString();
			SetVal("%Text", paras);
			paras = "";
			paras += cb_ControlStrip.SelectedIndex.ToString();
			paras += cb_Pos_Strip.SelectedIndex.ToString();
			SetVal("%Strip", paras);
			paras = "0";
			if(r_90deg.Checked) paras = "90";
			if(r_180deg.Checked) paras = "180";
			if(r_270deg.Checked) paras = "270";
			if(r_Auto.Checked) paras = "Auto";
			SetVal("%PageRot", paras);
		}

		void SetGeneralParam()
		{
			// Crop style 2 and centre crop turn their placeholder lines into live statements
			// through ExchangeVal.
			if(!r_Crop0.Checked) SetValA("\t\t/Crops", "(Small)");
			if(r_Crop2.Checked) ExchangeVal("%/CropFlag", " /CropFlag 0 def");
			if(c_CenterCrop.Checked) ExchangeVal("%/CropCenter", " /CropCenter 0 def");

			// Bleed is CropLength + 3 mm with crop marks, else 0. The four page margins take the
			// same value, raised to 20 mm when a text bar or strip is on.
			string LM = "0 mm";
			if(!r_Crop0.Checked)
			{
				LM = (CropLength + 3).ToString() + " mm";
			}
			SetVal("\t/Bleed", LM);
			if(cb_TextBar.SelectedIndex != 0 || cb_ControlStrip.SelectedIndex != 0) LM = "20 mm";
			SetValA("\t\t/Left", LM);
			SetValA("\t\t/Top", LM);
			SetValA("\t\t/Right", LM);
			SetValA("\t\t/Bottom", LM);

			if(PageSizeMode)
			{
				// Page-size mode writes ImageSize 1 and -1 for both image dimensions instead of a
				// media size.
				SetVal("\t/ImageSize", "1");
				SetVal("\t/ImageWidth", "-1");
				SetVal("\t/ImageHeight", "-1");
			} else 
			{
				double ImgW = MediaSize_W;
				double ImgH = MediaSize_H;
				// With clipping the written image is the area inside the device margins, the
				// inverse of the add-back in _Read11Data.
				if(c_ClipToEffect.Checked) {
					ImgW = ImgW - D_Margin.L - D_Margin.R;
					ImgH = ImgH - D_Margin.T - D_Margin.B;
				}
				SetVal("\t/ImageWidth", ImgW);
				SetVal("\t/ImageHeight", ImgH);
				_OverSize();
				double mgnV_F = GripV_F;
				double mgnH_F = GripH_F;
				double mgnV_B = GripV_B;
				double mgnH_B = GripH_B;
				// With clipping, grips measured from the media edge become measured from the
				// clipped area's edge, floored at 0. Example: a left grip of 20 with L 15 gives 5.
				if(c_ClipToEffect.Checked)
				{
					if(cB_PosHor_F.SelectedIndex == 0)
						mgnH_F -= D_Margin.T;
					if(cB_PosHor_F.SelectedIndex == 2)
						mgnH_F -= D_Margin.B;
					if(cB_PosVer_F.SelectedIndex == 0)
						mgnV_F -= D_Margin.L;
					if(cB_PosVer_F.SelectedIndex == 2)
						mgnV_F -= D_Margin.R;
					if(cB_PosHor_B.SelectedIndex == 0)
						mgnH_B -= D_Margin.T;
					if(cB_PosHor_B.SelectedIndex == 2)
						mgnH_B -= D_Margin.B;
					if(cB_PosVer_B.SelectedIndex == 0)
						mgnV_B -= D_Margin.L;
					if(cB_PosVer_B.SelectedIndex == 2)
						mgnV_B -= D_Margin.R;
				}
				if(mgnV_F < 0) mgnV_F = 0;
				if(mgnH_F < 0) mgnH_F = 0;
				if(mgnV_B < 0) mgnV_B = 0;
				if(mgnH_B < 0) mgnH_B = 0;

				// Portrait media swaps axes: horizontal alignment maps to Left and Right, vertical
				// to Top and Bottom. Landscape maps the other way. The front writes the first
				// occurrence of each key and the back the second.
				if(MediaSize_H > MediaSize_W) {
					if(cB_PosHor_F.SelectedIndex == 0) SetPosVal_F("\t\t/Left", mgnH_F, "\t\t/HorAlign", "(AlignLeft)");
					if(cB_PosVer_F.SelectedIndex == 2) SetPosVal_F("\t\t/Top", mgnV_F, "\t\t/VertAlign", "(AlignTop)");
					if(cB_PosHor_F.SelectedIndex == 2) SetPosVal_F("\t\t/Right", mgnH_F, "\t\t/HorAlign", "(AlignRight)");
					if(cB_PosVer_F.SelectedIndex == 0) SetPosVal_F("\t\t/Bottom", mgnV_F, "\t\t/VertAlign", "(AlignBottom)");

					if(cB_PosHor_B.SelectedIndex == 0) SetPosVal_B("\t\t/Left", mgnH_B, "\t\t/HorAlign", "(AlignLeft)");
					if(cB_PosVer_B.SelectedIndex == 2) SetPosVal_B("\t\t/Top", mgnV_B, "\t\t/VertAlign", "(AlignTop)");
					if(cB_PosHor_B.SelectedIndex == 2) SetPosVal_B("\t\t/Right", mgnH_B, "\t\t/HorAlign", "(AlignRight)");
					if(cB_PosVer_B.SelectedIndex == 0) SetPosVal_B("\t\t/Bottom", mgnV_B, "\t\t/VertAlign", "(AlignBottom)");
				} else {
					if(cB_PosVer_F.SelectedIndex == 0) SetPosVal_F("\t\t/Left", mgnV_F, "\t\t/HorAlign", "(AlignLeft)");
					if(cB_PosHor_F.SelectedIndex == 0) SetPosVal_F("\t\t/Top", mgnH_F, "\t\t/VertAlign", "(AlignTop)");
					if(cB_PosVer_F.SelectedIndex == 2) SetPosVal_F("\t\t/Right", mgnV_F, "\t\t/HorAlign", "(AlignRight)");
					if(cB_PosHor_F.SelectedIndex == 2) SetPosVal_F("\t\t/Bottom", mgnH_F, "\t\t/VertAlign", "(AlignBottom)");

					if(cB_PosVer_B.SelectedIndex == 0) SetPosVal_B("\t\t/Left", mgnV_B, "\t\t/HorAlign", "(AlignLeft)");
					if(cB_PosHor_B.SelectedIndex == 0) SetPosVal_B("\t\t/Top", mgnH_B, "\t\t/VertAlign", "(AlignTop)");
					if(cB_PosVer_B.SelectedIndex == 2) SetPosVal_B("\t\t/Right", mgnV_B, "\t\t/HorAlign", "(AlignRight)");
					if(cB_PosHor_B.SelectedIndex == 2) SetPosVal_B("\t\t/Bottom", mgnH_B, "\t\t/VertAlign", "(AlignBottom)");
				}
			}
		}

		void SetOneUp()
		{
			if(c_TurnOn.Checked) SetVal("\t/TurnTopBottom", "true");

			// PageFlipTopBottom is set false when the media is portrait and the page rotated, or
			// the media landscape and the page not rotated.
			bool inversion = (MediaSize_H > MediaSize_W);
			bool rotate = (r_90deg.Checked || r_270deg.Checked);
			if((inversion && rotate) || (!inversion && !rotate)) SetVal("\t/PageFlipTopBottom", "false");
			string Val;

			if(_is_TwoSide()) Val = "(OneUp_2s_1)";
			else Val = "(OneUp_1s_1)";
			SetVal("\t/Scheme", Val);

			Val = "(Rot0)";
			// On portrait media the written rotation is the chosen angle minus 90 degrees: 0 gives
			// Rot270, 180 gives Rot90, 270 gives Rot180, and 90 stays Rot0.
			if(MediaSize_H > MediaSize_W && !PageSizeMode) {
				if(r_180deg.Checked) Val = "(Rot90)";
				if(r_270deg.Checked) Val = "(Rot180)";
				if(r_0deg.Checked)   Val = "(Rot270)";
			} else {
				if(r_90deg.Checked)  Val = "(Rot90)";
				if(r_180deg.Checked) Val = "(Rot180)";
				if(r_270deg.Checked) Val = "(Rot270)";
			}
			if(r_Auto.Checked && !PageSizeMode) Val = "(Landscape)";
			SetVal("\t/PageRotate", Val);

			// Any front/back placement difference turns off mirroring of the front onto the back.
			if(GripV_F != GripV_B ||
				GripH_F != GripH_B ||
				cB_PosVer_F.SelectedIndex != cB_PosVer_B.SelectedIndex ||
				cB_PosHor_F.SelectedIndex != cB_PosHor_B.SelectedIndex ) SetVal("\t/MirrorFrontAsBack", "false");
		}

		void SetTwoUp() 
		{
			// The flip is set false first; _Rot2Up may set it true afterwards, so the call order
			// matters.
			SetVal("\t/PageFlipTopBottom", "false");
			if(c_TurnOn.Checked) {
				SetVal("\t/TurnTopBottom", "true");
			}
			if(_is_TwoSide()) {
				SetVal("\t/Scheme", "(NUp_2s_1)");
				SetVal("\t/MirrorFrontAsBack", "false");
			} else {
				SetVal("\t/Scheme", "(NUp_1s_1)");
			} 
			SetVal("\t/PagesAcross", "2");
			SetVal("\t/GutterB", Gutter);
			SetVal("\t/MinGutterB", Gutter);
			if(fillorder == 0) SetValA("\t\t/FillOrder", "(L2RT2B)");
			else SetValA("\t\t/FillOrder", "(R2LT2B)");
			_Rot2Up();
		}

		void SetRepeat2()
		{
			SetVal("\t/PageFlipTopBottom", "false");
			if(c_TurnOn.Checked) {
				SetVal("\t/TurnTopBottom", "true");
			}
			// Unlike _is_TwoSide, this test does not consider page-size mode.
			if(GripV_F != GripV_B ||
				GripH_F != GripH_B ||
				c_TurnOn.Checked ||
				cB_PosHor_F.SelectedIndex != cB_PosHor_B.SelectedIndex ||
				cB_PosVer_F.SelectedIndex != cB_PosVer_B.SelectedIndex) {
				SetVal("\t/Scheme", "(StepRepeat_2s_1)");
				SetVal("\t/MirrorFrontAsBack", "false");
			} else {
				SetVal("\t/Scheme", "(StepRepeat_1s_1)");
			}

			SetVal("\t/PagesAcross", "2");
			SetVal("\t/GutterB", Gutter);
			SetVal("\t/MinGutterB", Gutter);
			_Rot2Up();
		}

		void _Rot2Up()
		{
			// Uses the same portrait-minus-90 mapping as SetOneUp. A resulting 90 or 270 also sets
			// PageFlipTopBottom true.
			int tmpID = 0;
			if(MediaSize_H > MediaSize_W && !PageSizeMode) {
				if(r_180deg.Checked) tmpID = 90;
				if(r_270deg.Checked) tmpID = 180;
				if(r_0deg.Checked)   tmpID = 270;
			} else {
				if(r_90deg.Checked)  tmpID = 90;
				if(r_180deg.Checked) tmpID = 180;
				if(r_270deg.Checked) tmpID = 270;
			}
			if(tmpID == 90 || tmpID == 270) SetVal("\t/PageFlipTopBottom", "true");
			string rot = "(Rot" + tmpID.ToString() + ")";
			SetVal("\t/PageRotate", rot);
		}

		void SetSaddleStich()
		{
			SetVal("\t/Scheme", "(SaddleStitch_2)");
			if(c_TurnOn.Checked) {
				SetVal("\t/TurnTopBottom", "true");
			}
			switch(NotDiv)
			{
				case 0 : SetVal("\t/NotDivisor", "(InsertAtEnd)");     break;
				case 1 : SetVal("\t/NotDivisor", "(InsertBeforeEnd)"); break;
				default: SetVal("\t/NotDivisor", "(Abort)");           break;
			}
			// The binding edge values carry a leading space.
			if(BindEdge == 0) SetVal("\t/BindingEdge", " (Left)");
			if(BindEdge == 1) SetVal("\t/BindingEdge", " (Right)");
			SetVal("\t/SpineFold ", "(Vertical)");
			SetVal("\t/GutterA", Gutter);
			SetVal("\t/GutterB", Gutter);
			SetVal("\t/Creep ", Creep);
			SetVal("\t/MirrorFrontAsBack", "false");

			_Rot2Up();
		}

		void SetPerfect2() 
		{
			SetVal("\t/Scheme", "(Perfect_2)");
			SetVal("\t/PageFlipTopBottom", "false");
			if(c_TurnOn.Checked) {
				SetVal("\t/TurnTopBottom", "true");
			}
			switch(NotDiv)
			{
				case 0 : SetVal("\t/NotDivisor", "(InsertAtEnd)");     break;
				case 1 : SetVal("\t/NotDivisor", "(InsertBeforeEnd)"); break;
				default: SetVal("\t/NotDivisor", "(Abort)");           break;
			}
			if(BindEdge == 0) SetVal("\t/BindingEdge", " (Left)");
			if(BindEdge == 1) SetVal("\t/BindingEdge", " (Right)");
			SetVal("\t/SpineFold ", "(Vertical)");
			SetVal("\t/GutterA", Gutter);
			SetVal("\t/GutterB", Gutter);
			SetVal("\t/MirrorFrontAsBack", "false");

			_Rot2Up();
		}

		bool _is_TwoSide()
		{
			// Page-size mode is always single-sided. Otherwise any front/back difference or the
			// turn option makes the output two-sided.
			if(PageSizeMode) return false;
			if(GripV_F != GripV_B || GripH_F != GripH_B) return true;
			if(c_TurnOn.Checked) return true;
			if(cB_PosHor_F.SelectedIndex != cB_PosHor_B.SelectedIndex ||
				cB_PosVer_F.SelectedIndex != cB_PosVer_B.SelectedIndex) return true;
			return false;
		}

		string[] AddAnots()
		{
			// Inserts the annotation block after the line following each of the first two lines
			// containing "/Annotations". The result array leaves room for two copies.
			string[] tmpS = _SetAnots();
			string[] com = new string[SiCom.Length + tmpS.Length*2];

			int i=0, j=0;
			while(!SiCom[i].Contains("/Annotations")) {
				com[j++] = SiCom[i++];
				if(i > SiCom.Length) break;
			}
			com[j++] = SiCom[i++];
			com[j++] = SiCom[i++];

			for(int k=0; k < tmpS.Length; k++) com[j++] = tmpS[k];
			while(!SiCom[i].Contains("/Annotations")) {
				com[j++] = SiCom[i++];
				if(i > SiCom.Length) break;
			}
			com[j++] = SiCom[i++];
			com[j++] = SiCom[i++];
			
			for(int k=0; k < tmpS.Length; k++) com[j++] = tmpS[k];

			while(i < SiCom.Length) com[j++] = SiCom[i++];
			return com;
		}

		string[] _SetAnots()
		{
			// Each active annotation takes five lines: open, name, edge, close and a blank.
			int com_num = 0;
			if(cb_TextBar.SelectedIndex != 0) com_num += 5;
			if(cb_ControlStrip.SelectedIndex != 0) com_num += 5;

			string[] com = new string[com_num];
			int i = 0;
			string anot = "";

			if(cb_TextBar.SelectedIndex == 1) anot = "(PlateText1)";
			if(cb_TextBar.SelectedIndex == 2) anot = "(PlateText2)";
			if(cb_TextBar.SelectedIndex != 0) {
				com[i++] = "\t\t\t\t<<";
				com[i++] = "\t\t\t\t/AnnotName " + anot;
				com[i++] = "\t\t\t\t/AnnotEdge " + _SetPos(cb_Pos_TextBar.SelectedIndex);
				com[i++] = "\t\t\t\t>>";
				com[i++] = "";
			}

			if(cb_ControlStrip.SelectedIndex == 1) anot = "(PlateCheck_Small_mono)";
			if(cb_ControlStrip.SelectedIndex == 2) anot = "(PlateCheck_Small_cmyk)";
			if(cb_ControlStrip.SelectedIndex == 3) anot = "(SolidBar)";
			if(cb_ControlStrip.SelectedIndex != 0) {
				com[i++] = "\t\t\t\t<<";
				com[i++] = "\t\t\t\t/AnnotName " + anot;
				com[i++] = "\t\t\t\t/AnnotEdge " + _SetPos(cb_Pos_Strip.SelectedIndex);
				com[i++] = "\t\t\t\t>>";
				com[i++] = "";
			}
			return com;
		}

		string _SetPos(int i)
		{
			// Maps a position index to an edge name, rotated for portrait media: index 0 is Top on
			// landscape but Left on portrait.
			string pos = "()";
			if(MediaSize_H > MediaSize_W && !PageSizeMode) {
				if(i == 0) pos = "(Left)";
				if(i == 1) pos = "(Right)";
				if(i == 2) pos = "(Bottom)";
				if(i == 3) pos = "(Top)";
			} else {
				if(i == 0) pos = "(Top)";
				if(i == 1) pos = "(Bottom)";
				if(i == 2) pos = "(Left)";
				if(i == 3) pos = "(Right)";
			}
			return pos;
		}

		bool SaveSiCommands(string Fname, string Comment)
		{
			// The template is Base followed by UseFilenameAs, split into lines without '\r'. Prefs
			// come first, then general values, then the scheme-specific ones, then annotations are
			// inserted.
			string apri = PlateLayout.Properties.Resources.Base + PlateLayout.Properties.Resources.UseFilenameAs;
			SiCom = apri.Split('\n');
			int i;
			for(i = 0; i < SiCom.Length; i++) SiCom[i] = SiCom[i].TrimEnd('\r');
			// Set Prefs
			SetPrefs(Comment);
			SetGeneralParam();
			switch(Scheme) {
				case 0: SetOneUp(); break;
				case 1: SetTwoUp(); break;
				case 2: SetRepeat2(); break;
				case 3: SetPerfect2();break;
				case 4: SetSaddleStich(); break;
			}

			string[] com = AddAnots();

			return _SaveFile(Fname, com);
		}

		void SaveMediaInfo(string Fname)
		{
			// Rewrites the line after "MediaName" with the seven working fields, tab-joined.
			// Page-size mode skips the write, and a missing device file switches into page-size
			// mode.
			if(PageSizeMode) return;
			Fname = Fpath + Fname + ".txt";
			string[] Lines = ReadFile(Fname);
			if(Lines == null) {
				PageSizeMode = true;
			} else {
				string line;
				int i = 0;
				while(i < Lines.Length) {
					line = Lines[i++];
					if(line.Contains("MediaName")) {
						break;
					}
				}
				line = "";
				for(int j = 0; j < 7; j++) {
					line = line + MediaInfo[j, 0] + "\t";
				}
				Lines[i] = line;
				_SaveFile(Fname, Lines);
			}
		}

		void SavePrefs()
		{
			// Stores the RIP path in HKLM for the next start; any failure is ignored.
			string regkey = "SOFTWARE\\Harlequin\\SDP-RIP";
			try{
				RegistryKey key = Registry.LocalMachine.CreateSubKey(regkey);
				key.SetValue("Path", RipPath.Trim());
				key.Close();
			} catch { }
		}

		bool _SaveFile(string Fname, string[] Lines)
		{
			// Lines are joined with the platform newline, unlike ReadFile, which splits on '\n'
			// only.
			string Line_Text = String.Join(System.Environment.NewLine, Lines);
			return _SaveFile(Fname, Line_Text);
		}

		bool _SaveFile(string Fname, string Line_Text)
		{
			// Creates or truncates the file and writes it with the system default encoding. An
			// error is shown in a message box and false is returned.
			StreamWriter sw = null;
			try {
				using(sw = new StreamWriter(new FileStream(Fname, FileMode.Create, FileAccess.Write, FileShare.Write), Encoding.Default))
				{
					sw.Write(Line_Text);
					sw.Close();
				}
			} catch(Exception ex) {
				if(sw != null) sw.Close();
				MessageBox.Show(ex.Message);
				return false;
			}
			return true;
		}

		void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Settings are saved only when the form finished initializing, so a failed start does
			// not overwrite "ref".
			if(Ready)
			{
				string Fname = AppDomain.CurrentDomain.BaseDirectory + "ref";
				SaveSiCommands(Fname, "");
				SaveMediaInfo(cb_Device.Text);
				SavePrefs();
			}
		}

		void quitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		void Btn_Setup_Click(object sender, EventArgs e)
		{
			// Creep is shown only for saddle stitch. After confirmation an unparseable creep
			// becomes 0.
			Form_Setup setDiag = new Form_Setup();
			setDiag.Creep = "";
			if(Scheme == 4) setDiag.Creep = Creep.ToString();
			setDiag.NotDiv = NotDiv;
			Point loc = DesktopLocation;
			loc.X += g_Scheme.Location.X - 150;
			loc.Y += g_Scheme.Location.Y;
			setDiag.SetupLoc(loc);
			setDiag.ShowDialog();

			if(!setDiag.Selected) return;

			try{
				Creep = double.Parse(setDiag.Creep);
			} catch {
				Creep = 0.0;
			}
			NotDiv = setDiag.NotDiv;
			PanelPrev.Refresh();
		}

		void btn_RegPage_Click(object sender, EventArgs e)
		{
			// Rewrites PageSize.txt with a header and the dialog's rows, then reloads the list. A
			// newly added size is selected.
			Form_Paper pgDiag = new Form_Paper();
			pgDiag.Init(PageName, t_PageSize_W.Text, t_PageSize_H.Text);
			pgDiag.ShowDialog();
			if(!pgDiag.Changed)
			{
			} else {
				if(pgDiag.NN == 0) return;
				string line = "\r\n";
				line += "PageSize\r\n";
				for(int i=0; i<pgDiag.NN; i++)
				{
					line += pgDiag.pName[0,i] + "\t";
					line += pgDiag.pName[1,i] + "\t";
					line += pgDiag.pName[2,i] + "\r\n";
				}
				line += "\r\n";
				string Fname = AppDomain.CurrentDomain.BaseDirectory + "PageSize.txt";
				_SaveFile(Fname, line);
				GetPageSize();
				if(pgDiag.Added)
				{
					cb_PageSize.Text = pgDiag.pName[0, pgDiag.NN - 1];
				}
			}
		}

		void btn_Save_Click(object sender, EventArgs e)
		{
			// A name starting with "-" means nothing is loaded, so Save As is used instead.
			if(l_PfName.Text[0] == '-') {
				btn_SaveAs_Click(sender, e);
			} else {

				if(l_PfName.Text[0] == '*') l_PfName.Text = l_PfName.Text.Substring(1);
				string name;
				// The name is the one-up label or the cb_2up text, with the double-sided suffix
				// for schemes 0-2 (cb_2up index < 3).
				if(r_OneUp.Checked) name = r_OneUp.Text;
				else name = cb_2up.Text;

				if(l_DoubleSided.Visible)
				if(r_OneUp.Checked || cb_2up.SelectedIndex < 3) 
					name = name + "_" + l_DoubleSided.Text;

				string mNm = cb_MediaType.Text;
				string media;
				// The old comment's fourth field is kept as the media in the new comment.
				string[] tmp1 = PfComment.Split('\t');
				if(tmp1.Length >= 4)
					media = tmp1[3];
				else media = "";
				string FPname = RipPath + "SW\\Page Features\\" + l_PfName.Text;
				string comment = Path.GetFileName(FPname) + "\t" + name + "\t" + mNm + "\t" + media;
				if(!SaveSiCommands(FPname, comment)) return;
				btn_Save.Enabled = false;
				// The matching PFeatures entry is replaced so the dialogs show the new comment.
				for(int i = 0; i < PFeatures.Count; i++) {
					string filenameInCsv = PFeatures[i].Substring(0, PFeatures[i].IndexOf('\t'));
					if(filenameInCsv == Path.GetFileName(FPname)) {
						PFeatures[i] = comment;
						PfComment = comment;
						return;
					}
				}
			}
		}

		void btn_SaveAs_Click(object sender, EventArgs e)
		{
			Point loc;
			loc = DesktopLocation;
			loc.X += btn_Save_As.Location.X - 150;
			loc.Y += btn_Save_As.Location.Y - 250;
   
			// The dialog gets the shared lists and the current scheme and media, and returns a
			// name, a comment, an added flag and files to delete.
			Form_Pagefeature pfDiag = new Form_Pagefeature();
			pfDiag.SetupLoc(loc);
			pfDiag.RipPath = RipPath;
			pfDiag.PFeatures = PFeatures;
			pfDiag.PSetUps = PSetUps;
			if(r_OneUp.Checked) pfDiag.Scheme = r_OneUp.Text;
			else pfDiag.Scheme = cb_2up.Text;
			pfDiag.Media = cb_MediaType.Text;
			pfDiag.Init();
			pfDiag.ShowDialog();
			if(!pfDiag.Selected) return;

			string Fname = "";
			string modifyMes = "Overwrited";
			string saveMes = "Exported as a page feature file";
			string delMes = "Page feature file is deleted";
			// Only the "ja-JP" culture switches the messages.
			if(Lang == "ja-JP") {
				modifyMes = "上書きしました";
				saveMes = "RIPの追加機能として書き出しました";
				delMes = "削除しました";
			}
			if(pfDiag.pName != "") {
				Fname = RipPath + "SW\\Page Features\\" + pfDiag.pName;
				if(!SaveSiCommands(Fname, pfDiag.Comment)) return;
				if(!File.Exists(Fname)) {
					MessageBox.Show("Fail to save. Please retry.");
					return;
				}
				if(pfDiag.Added) MessageBox.Show(saveMes);
				else MessageBox.Show(modifyMes);
				l_PfName.Text = pfDiag.pName;
				btn_Save.Enabled = false;
			}
			// Listed files are deleted, except the one just saved.
			if(pfDiag.DelList.Count != 0) {
				pfDiag.DelList.ForEach(delegate(string name) {
					Fname = RipPath + "SW\\Page Features\\" + name;
					// 削除
					if(File.Exists(Fname) && name != pfDiag.pName) File.Delete(Fname);
				});
				MessageBox.Show(delMes);
			}
			// The dialog's lists replace the form's, including edits it made.
			PFeatures = pfDiag.PFeatures;
			PSetUps = pfDiag.PSetUps;
		}

		void selectRIPToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SelectRip();
		}

		void btn_RegPlate_Click(object sender, EventArgs e)
		{
			Form_MediaSize mDiag = new Form_MediaSize();
			// The dialog gets the media table and the current values and returns the full list of
			// media rows.
			string[] INFO = {t_MediaSize_W.Text, t_MediaSize_H.Text, t_DMargin_L.Text, t_DMargin_R.Text, t_DMargin_T.Text, t_DMargin_B.Text};
			mDiag.Init(MediaInfo, INFO);
			mDiag.ShowDialog();
			if(!mDiag.Selected) return;

			string Fname = Fpath + cb_Device.Text.Trim() + ".txt";
			string[] Lines = ReadFile(Fname);
			string line = "";
			string comBuf;
			int i = 0;
			// The header is kept through "MediaName", then the dialog's rows follow. A file
			// without that header is not written.
			while(i < Lines.Length) {
				comBuf = Lines[i++];
				line = line + comBuf + "\r\n";
				if(comBuf.Contains("MediaName")) {
					break;
				}
			}
			
			// Set Media Info
			if(i >= Lines.Length) return;
			for(int j=0; j<mDiag.mName.Length; j++) {
				line = line + mDiag.mName[j] + "\r\n";
			}
			line += "\r\n";
			_SaveFile(Fname, line);

			// GetMediaInfo resets the clip checkbox from the file header, so the user's setting is
			// saved and restored around the reload.
			bool bSave = c_ClipToEffect.Checked;
			GetMediaInfo(line.Split('\n'));
			SetMediaInfo();
			c_ClipToEffect.Checked = bSave;
			PanelPrev.Refresh();
		}

		void btn_Read_Click(object sender, EventArgs e)
		{
			Form_Pagefeature pfDiag = new Form_Pagefeature();
			Point loc;
			loc = DesktopLocation;
			loc.X += btn_Read.Location.X - 150;
			loc.Y += btn_Read.Location.Y - 250;
			pfDiag.SetupLoc(loc);
			pfDiag.PFeatures = PFeatures;
			pfDiag.PSetUps = PSetUps;
			pfDiag.RipPath = RipPath;
			pfDiag.InitForRead();
			pfDiag.ShowDialog();
			if(!pfDiag.Selected) return;

			string Fname = "";
			// Deletions are applied even when no file is picked to read.
			if(pfDiag.DelList.Count != 0) {
				string dnm = "";
				pfDiag.DelList.ForEach(delegate(string name) {
					Fname = RipPath + "SW\\Page Features\\" + name;
					if(File.Exists(Fname)) File.Delete(Fname);
					dnm += name + ",";
				});
				MessageBox.Show(dnm + "Deleted");
			}
			PFeatures = pfDiag.PFeatures;
			if(pfDiag.pName == "") return;

			Fname = RipPath + "SW\\Page Features\\" + pfDiag.pName;
			// A chosen file replaces all settings; the name is shown unstarred and Save is
			// disabled.
			if(File.Exists(Fname)) {
				ReadData(Fname);
				SetPrevPanel();
				l_PfName.Text = pfDiag.pName;
			}
			btn_Save.Enabled = false;
		}

		void enterPasswordToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		void aboutPlateLayoutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form_About dlg = new Form_About();
			dlg.ShowDialog();
		}

		void PanelPrev_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking turns the page 180 degrees. Schemes 3 and 4 fix rotation, so they
			// are skipped.
			if(Scheme == 3 || Scheme == 4) return;
			if(r_0deg.Checked) {
				r_180deg.Checked = true;
			} else if(r_90deg.Checked) {
				r_270deg.Checked = true;
			} else if(r_180deg.Checked) {
				r_0deg.Checked = true;
			} else if(r_270deg.Checked) {
				r_90deg.Checked = true;
			}
		}

		/// <summary>
		/// Hides a tab page by rebuilding TabPages from a snapshot of all pages, since a TabPage
		/// cannot be hidden in place.
		/// </summary>
		public class TabPageManager
		{
			private TabPageInfo[] _tabPageInfos = null;
			private TabControl _tabControl = null;

			public TabPageManager(TabControl crl) 
			{
				_tabControl = crl;
				_tabPageInfos = new TabPageInfo[_tabControl.TabPages.Count];
				for (int i = 0; i < _tabControl.TabPages.Count; i++)
					_tabPageInfos[i] = new TabPageInfo(_tabControl.TabPages[i], true);
			}

			public void ChangeTabPageVisible(int index, bool v) {
				// Does nothing when the state is unchanged. Otherwise the pages are re-added in
				// their original order, visible ones only.
				if(_tabPageInfos[index].Visible == v) return;
				_tabPageInfos[index].Visible = v;
				_tabControl.SuspendLayout();
				_tabControl.TabPages.Clear();
				for (int i = 0; i < _tabPageInfos.Length; i++) {
					if(_tabPageInfos[i].Visible)
						_tabControl.TabPages.Add(_tabPageInfos[i].TabPage);
				}
				_tabControl.ResumeLayout();
			}

			private class TabPageInfo
			{
				public TabPage TabPage;
				public bool Visible;

				public TabPageInfo(TabPage page, bool v) {
					TabPage = page;
					Visible = v;
				}
			}
		}
   }
}
