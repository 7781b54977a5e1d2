/*
 * Drives MainForm through its dialogs end to end. Each test starts a fresh program with App.Start
 * and queues a handler with App.OnDialog before the click that opens a modal form. It then checks
 * files in the RIP copy or program folder, the recorded message boxes and the main window's
 * controls. App's timer runs the handler while the dialog is shown, so assertions after the click
 * see its effects.
 */
namespace PlateLayout.Tests
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using Xunit;

	public class DialogTests
	{
		static ListView List(Form d)
		{
			return App.Get<ListView>(d, "lv_PF");
		}

		/// <summary>
		/// Single fails the test when no row, or more than one row, has that file name.
		/// </summary>
		static ListViewItem Item(Form d, string file)
		{
			return List(d).Items.Cast<ListViewItem>().Single(i => i.Text == file);
		}

		/// <summary>
		/// Through btn_OK_Click, the trimmed name becomes the saved file name and the note becomes
		/// the comment's last field.
		/// </summary>
		static void SaveAs(Form d, string name)
		{
			App.Get<TextBox>(d, "t_Name").Text = name;
			App.Get<TextBox>(d, "t_Note").Text = "proof";
			App.Click(d, "btn_OK");
		}

		[Fact]
		public void SaveAsWritesANewPageFeatureThatSaveThenOverwrites()
		{
			MainForm f = App.Start();
			App.Check(f, "r_TwoUp");
			App.OnDialog(d => SaveAs(d, "Card 2up"));
			App.Click(f, "btn_Save_As");
			Assert.Equal(new[] {"Exported as a page feature file"}, App.Messages);
			// The third line holds "%Comment " followed by the entry's tab-separated fields.
			Assert.Equal("%Comment Card 2up\t2-up left to right\tSM102\tproof", File.ReadAllLines(App.PF("Card 2up"))[2]);
			Assert.Equal("Card 2up", App.Get<Label>(f, "l_PfName").Text);

			App.OnDialog(d => { Item(d, "Card 2up").Selected = true; App.Click(d, "btn_OK"); });
			App.Click(f, "btn_Read");
			App.Check(f, "r_Crop1");
			// The leading asterisk appears after a change to a loaded feature and goes once Save
			// writes it without a dialog.
			Assert.Equal("*Card 2up", App.Get<Label>(f, "l_PfName").Text);
			App.Click(f, "btn_Save");
			string[] lines = File.ReadAllLines(App.PF("Card 2up"));
			Assert.Contains("\t\t/Crops (Small)", lines);
			Assert.Equal("%Comment Card 2up\t2-up left to right\tSM102\tproof", lines[2]);
			Assert.Equal("Card 2up", App.Get<Label>(f, "l_PfName").Text);
			Assert.False(App.Get<Button>(f, "btn_Save").Enabled);

			List<string> listed = null;
			App.OnDialog(d => { listed = List(d).Items.Cast<ListViewItem>().Select(i => i.Text).ToList(); App.Click(d, "btn_Cancel"); });
			App.Click(f, "btn_Read");
			// The list is sorted here because only its contents are asserted.
			Assert.Equal(new[] {"Card 2up", "Old2up"}, listed.OrderBy(n => n));
		}

		[Fact]
		public void SaveAsOverAPickedEntryOverwritesItAndDeletesTheTickedOnes()
		{
			MainForm f = App.Start();
			File.Copy(App.PF("Old2up"), App.PF("Flyer"));
			// The features are re-read so the dialog lists the copied Flyer.
			App.Call(f, "ReadPageFeatures", false);
			// Selecting Old2up fills the name and note boxes from that row, so OK saves over
			// Old2up with its note "catalogue".
			App.OnDialog(d => { Item(d, "Flyer").Checked = true; Item(d, "Old2up").Selected = true; App.Click(d, "btn_OK"); });
			App.Click(f, "btn_Save_As");
			Assert.Equal(new[] {"Overwrited", "Page feature file is deleted"}, App.Messages);
			string[] lines = File.ReadAllLines(App.PF("Old2up"));
			Assert.Equal("%Comment Old2up\t1-up\tSM102\tcatalogue", lines[2]);
			Assert.Contains("\t/Scheme (OneUp_1s_1)", lines);
			// The entry listed before it is deleted, and the list keeps the overwritten one.
			Assert.False(File.Exists(App.PF("Flyer")));
			// Flyer's entry is removed, and Old2up's entry is replaced in place rather than
			// appended.
			Assert.Equal("Old2up\t1-up\tSM102\tcatalogue", App.Get<List<string>>(f, "PFeatures").Single());
		}

		[Fact]
		public void SaveAsWithoutANameSavesNothingAndStaysOpen()
		{
			MainForm f = App.Start();
			string[] before = Directory.GetFiles(App.Rip + "SW/Page Features");
			bool open = false;
			// " " trims to an empty name and nothing is ticked, so OK returns early and the dialog
			// stays open.
			App.OnDialog(d => { SaveAs(d, " "); open = d.Visible; App.Click(d, "btn_Cancel"); });
			App.Click(f, "btn_Save_As");
			Assert.True(open);
			Assert.Equal(before, Directory.GetFiles(App.Rip + "SW/Page Features"));
			Assert.Empty(App.Messages);
		}

		[Fact]
		public void FileSaveOnANewLayoutAsksForAName()
		{
			MainForm f = App.Start();
			App.OnDialog(d => SaveAs(d, "ByMenu"));
			// A layout with no name yet makes File > Save open the save dialog.
			App.Get<ToolStripMenuItem>(f, "saveToolStripMenuItem").PerformClick();
			Assert.True(File.Exists(App.PF("ByMenu")));
		}

		[Fact]
		public void OpenLoadsAPageFeatureIntoTheWindow()
		{
			MainForm f = App.Start();
			App.OnDialog(d => { Item(d, "Old2up").Selected = true; App.Click(d, "btn_OK"); });
			App.Get<ToolStripMenuItem>(f, "openToolStripMenuItem").PerformClick();
			Assert.Equal("Old2up", App.Get<Label>(f, "l_PfName").Text);
			Assert.True(App.Get<RadioButton>(f, "r_TwoUp").Checked);
			Assert.True(App.Get<RadioButton>(f, "r_90deg").Checked);
			Assert.Equal(0, App.Get<ComboBox>(f, "cb_2up").SelectedIndex);
			Assert.Equal("5", App.Get<TextBox>(f, "t_Gutter").Text);
		}

		[Fact]
		public void OpenListsEachPageFeatureWithTheSetupsThatUseIt()
		{
			MainForm f = App.Start();
			for(int i = 1; i <= 5; i++)
			{
				File.Copy(App.PF("Old2up"), App.PF("Leaflet" + i));
				// Each setup file names Leaflet i as its feature file, so that setup appears in
				// the row's fifth column.
				File.WriteAllText(App.Rip + "SW/Config/Page Setups/Setup" + i, "<<\n/Feature true\n/FeatureFile (Leaflet" + i + ")\n>>\n");
			}
			App.Call(f, "ReadPageFeatures", false);
			List<string> rows = null;
			App.OnDialog(d => { rows = List(d).Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[4].Text).ToList(); App.Click(d, "btn_Cancel"); });
			App.Click(f, "btn_Read");
			// Setup names are joined with a trailing ", ", and Catalogue is a setup that uses
			// Old2up.
			Assert.Equal(new[] {"Leaflet1 Setup1, ", "Leaflet2 Setup2, ", "Leaflet3 Setup3, ", "Leaflet4 Setup4, ", "Leaflet5 Setup5, ", "Old2up Catalogue, "}, rows);
		}

		[Fact]
		public void MarkedEntriesAreDeleted()
		{
			MainForm f = App.Start();
			// OK with no selection leaves the name empty, but the ticked row still gets deleted.
			App.OnDialog(d => { Item(d, "Old2up").Checked = true; App.Click(d, "btn_OK"); });
			App.Click(f, "btn_Read");
			Assert.False(File.Exists(App.PF("Old2up")));
			// Mirror is in the folder but not in the list, so it must survive.
			Assert.True(File.Exists(App.PF("Mirror")));
			Assert.Empty(App.Get<List<string>>(f, "PFeatures"));
			Assert.Empty(App.Get<List<string>>(f, "PSetUps"));
		}

		static void Media(Form d, string name, string button)
		{
			App.Get<TextBox>(d, "t_Name").Text = name;
			App.Click(d, button);
		}

		[Fact]
		public void MediaAreRegisteredAndDeleted()
		{
			MainForm f = App.Start();
			string device = App.Dir + "PlateSetter/PT-R8600.txt";
			string before = File.ReadAllText(device);
			// Registering and then cancelling leaves the device file unchanged.
			App.OnDialog(d => { Media(d, "Test", "btn_Add"); App.Click(d, "btn_Cancel"); });
			App.Click(f, "btn_RegPlate");
			Assert.Equal(before, File.ReadAllText(device));

			int listed = 0;
			App.OnDialog(d => { Media(d, "", "btn_Add"); Media(d, "SM74", "btn_Add"); Media(d, "Test", "btn_Add"); listed = App.Get<ListBox>(d, "lb_Media").Items.Count; App.Click(d, "btn_OK"); });
			App.Click(f, "btn_RegPlate");
			// The empty name adds nothing, and four rows are expected after all three tries.
			Assert.Equal(4, listed);
			string[] lines = File.ReadAllLines(device);
			// A new medium is written with the same figures as the SM102 row, the first row after
			// the MediaName header.
			Assert.Equal("Test\t1030\t790\t10\t10\t45\t15", lines.Last(l => l != ""));
			Assert.Contains("SM102\t1030\t790\t10\t10\t45\t15", lines.SkipWhile(l => !l.Contains("MediaName")).ElementAt(1));
			Assert.Contains("Test", App.Get<ComboBox>(f, "cb_MediaType").Items.Cast<string>());

			// Index 3 is the last row, the Test medium added above.
			App.OnDialog(d => { App.Get<ListBox>(d, "lb_Media").SelectedIndex = 3; App.Click(d, "btn_Del"); App.Click(d, "btn_OK"); });
			App.Click(f, "btn_RegPlate");
			Assert.DoesNotContain(File.ReadAllLines(device), l => l.StartsWith("Test"));
			Assert.DoesNotContain("Test", App.Get<ComboBox>(f, "cb_MediaType").Items.Cast<string>());
		}

		static void Paper(Form d, string name, string w, string h)
		{
			App.Get<TextBox>(d, "t_Name").Text = name;
			App.Get<TextBox>(d, "t_W").Text = w;
			App.Get<TextBox>(d, "t_H").Text = h;
			App.Click(d, "btn_Add");
		}

		[Fact]
		public void PageSizesAreAddedAndDeleted()
		{
			MainForm f = App.Start();
			string sizes = App.Dir + "PageSize.txt";
			string before = File.ReadAllText(sizes);
			App.OnDialog(d => { Paper(d, "Card", "90", "55"); App.Click(d, "btn_Cancel"); });
			App.Click(f, "btn_RegPage");
			Assert.Equal(before, File.ReadAllText(sizes));

			// The empty name, the non-numeric width and the zero height are refused, so only Card
			// is written.
			App.OnDialog(d => { Paper(d, "", "90", "55"); Paper(d, "Bad", "x", "55"); Paper(d, "Bad", "90", "0"); Paper(d, "Card", "90", "55"); App.Click(d, "btn_OK"); });
			App.Click(f, "btn_RegPage");
			Assert.Equal("Card\t90\t55", File.ReadAllLines(sizes).Last(l => l != ""));
			Assert.Equal(6, App.Get<ComboBox>(f, "cb_PageSize").Items.Count);
			// The new size is selected in the main window and fills its width box.
			Assert.Equal("Card", App.Get<ComboBox>(f, "cb_PageSize").Text);
			Assert.Equal("90", App.Get<TextBox>(f, "t_PageSize_W").Text);

			// Index 0 is the A4 row, and deleting it brings the main list back to five sizes.
			App.OnDialog(d => { App.Get<ListBox>(d, "lb_Size").SelectedIndex = 0; App.Click(d, "btn_Del"); App.Click(d, "btn_OK"); });
			App.Click(f, "btn_RegPage");
			Assert.DoesNotContain(File.ReadAllLines(sizes), l => l.StartsWith("A4"));
			Assert.Equal(5, App.Get<ComboBox>(f, "cb_PageSize").Items.Count);
		}

		[Fact]
		public void BindingSetupReachesThePageFeature()
		{
			MainForm f = App.Start();
			App.Check(f, "r_TwoUp");
			// Index 5 of cb_2up leaves the creep box enabled, while index 3 below disables it.
			App.Select(f, "cb_2up", 5);
			bool creep = false;
			App.OnDialog(d => { creep = App.Get<TextBox>(d, "t_Creep").Enabled; App.Get<TextBox>(d, "t_Creep").Text = "0.2"; App.Check(d, "r_Abort"); App.Click(d, "btn_OK"); });
			App.Click(f, "Btn_Setup");
			Assert.True(creep);
			string[] lines = App.Save(f, "Saddle");
			// "\t/Creep " is 8 characters (tab, six for "/Creep", space), so Substring(8) leaves
			// the value and unit.
			Assert.Equal("0.2 mm", lines.Single(l => l.StartsWith("\t/Creep")).Substring(8).Trim());
			Assert.Contains("\t/NotDivisor (Abort)", lines);

			App.Select(f, "cb_2up", 3);
			App.OnDialog(d => { creep = App.Get<TextBox>(d, "t_Creep").Enabled; App.Check(d, "r_InsertBeforeEnd"); App.Click(d, "btn_OK"); });
			App.Click(f, "Btn_Setup");
			Assert.False(creep);
			// The chosen overflow rule is written by its radio name, in parentheses.
			Assert.Contains("\t/NotDivisor (InsertBeforeEnd)", App.Save(f, "Perfect"));
		}

		[Fact]
		public void AboutShowsTheVersion()
		{
			MainForm f = App.Start();
			string version = null;
			Form about = null;
			App.OnDialog(d => { about = d; version = App.Get<Label>(d, "l_Version").Text; App.Click(d, "btn_OK"); });
			App.Get<ToolStripMenuItem>(f, "aboutPlateLayoutToolStripMenuItem").PerformClick();
			Assert.Equal("Version " + typeof(MainForm).Assembly.GetName().Version, version);
			// OK carries DialogResult.OK, so pressing it closes the modal form.
			Assert.False(about.Visible);
		}
	}
}
