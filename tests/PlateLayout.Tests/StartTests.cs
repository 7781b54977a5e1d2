/*
 * Checks what starting MainForm through the App helpers does. On a first start, files are set up
 * under the RIP folder, old page features are rewritten with the 1200 header, and the page feature
 * and set-up lists are filled. An upgrade must leave files without a layout untouched and must
 * cope with a last line that has no newline. A start with an unreachable RIP folder must keep the
 * form open with Save As and Read disabled.
 */
namespace PlateLayout.Tests
{
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using Xunit;

	public class StartTests
	{
		[Fact]
		public void FirstStartSetsUpTheRipAndUpgradesOldPageFeatures()
		{
			MainForm f = App.Start();
			Assert.Contains("% MPM", File.ReadAllText(App.Rip + "SW/procsets/HqnImpose2"));
			Assert.True(File.Exists(App.Rip + "SW/procsets/HqnLayout"));
			Assert.True(File.Exists(App.Rip + "SW/Usr/HqnLayout/Schemes/Perfect_2"));
			Assert.True(App.Get<RadioButton>(f, "r_Crop2").Enabled);
			string[] old = File.ReadAllLines(App.PF("Old2up"));
			Assert.Equal("%--MPM-- PlateLayout 1200", old[2]);
			// A fresh save and the upgraded old file must match from the Tail onward, so the
			// upgrade has to produce the same body that a new save writes.
			Assert.Equal(Tail(App.Save(f, "New")), Tail(old));
			Assert.Equal(File.ReadAllText(App.Dir + "SW/Page Features/Mirror"), File.ReadAllText(App.PF("Mirror")));
			// Each entry holds tab-separated fields: the name, then the comment fields taken from
			// the file.
			Assert.Equal("Old2up\t2-up left to right\tSM102\tcatalogue", App.Get<System.Collections.Generic.List<string>>(f, "PFeatures").Single());
			Assert.Equal("Catalogue, ", App.Get<System.Collections.Generic.List<string>>(f, "PSetUps").Single());
			Assert.True(App.Get<Button>(f, "btn_Save_As").Enabled);
		}

		// The lines after the one that follows "/HqnLayout /ProcSet": UseFilenameAs.
		static string[] Tail(string[] lines)
		{
			// SkipWhile stops at the marker line and Skip(2) drops it and the line after it. If no
			// line holds the marker the result is empty, and two empty tails compare equal.
			return lines.SkipWhile(l => !l.Contains("/HqnLayout /ProcSet")).Skip(2).ToArray();
		}

		[Fact]
		public void UpgradeLeavesPageFeaturesWithoutALayoutAndKeepsAnUnendedLastLine()
		{
			MainForm f = App.Start();
			string layout = File.ReadAllText(App.PF("Old2up"));
			// Cutting the text right after %%EndLayout leaves the copy without a final newline.
			layout = layout.Substring(0, layout.IndexOf("%%EndLayout") + "%%EndLayout".Length);
			File.WriteAllText(App.PF("Unended"), layout);
			string noLayout = "%!PS-Adobe-3.0\n%--MPM-- 1100\n%Comment NoLayout\t1-up\tSM102\t\n";
			string shortFeature = "%!PS-Adobe-3.0\n/HqnShort true def\n";
			File.WriteAllText(App.PF("NoLayout"), noLayout);
			File.WriteAllText(App.PF("Short"), shortFeature);
			// Runs the upgrade directly by its method name, on the files just written.
			App.Call(f, "SetPagefeatureToV12");
			// Both a file with an old header but no layout and a file with no header must come
			// back byte for byte.
			Assert.Equal(noLayout, File.ReadAllText(App.PF("NoLayout")));
			Assert.Equal(shortFeature, File.ReadAllText(App.PF("Short")));
			string[] unended = File.ReadAllLines(App.PF("Unended"));
			Assert.Equal("%--MPM-- PlateLayout 1200", unended[2]);
			Assert.Equal(Tail(App.Save(f, "New")), Tail(unended));
		}

		[Fact]
		public void CancelledRipFolderKeepsTheProgramOpenWithoutSaveAsAndOpen()
		{
			// Starts with a RIP folder path that does not exist.
			MainForm f = App.Start("/nowhere/");
			Assert.True(f.Visible);
			Assert.False(App.Get<Button>(f, "btn_Save_As").Enabled);
			Assert.False(App.Get<Button>(f, "btn_Read").Enabled);
			Assert.Empty(App.Get<System.Collections.Generic.List<string>>(f, "PFeatures"));
		}
	}
}
