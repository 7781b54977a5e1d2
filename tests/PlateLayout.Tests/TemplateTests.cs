/*
 * Checks that layouts saved by MainForm read back unchanged and that each layout choice writes the
 * expected scheme lines. The State helper is the common yardstick: it turns the form's settings
 * into one array, so a saved form and a re-read form can be compared element by element. The
 * scheme tests save after each change and search the returned lines for single entries.
 */
namespace PlateLayout.Tests
{
	using System.Linq;
	using System.Windows.Forms;
	using Xunit;

	public class TemplateTests
	{
		static string[] State(MainForm f)
		{
			return new[] {"cb_MediaType", "t_MediaSize_W", "t_MediaSize_H", "cb_PageSize", "t_Gutter", "t_MarginVer_F", "t_MarginHor_F", "t_MarginVer_B", "t_MarginHor_B"}
				.Select(n => App.Get<Control>(f, n).Text)
				.Concat(new[] {"cb_2up", "cB_PosVer_F", "cB_PosHor_F", "cB_PosVer_B", "cB_PosHor_B", "cb_TextBar", "cb_Pos_TextBar", "cb_ControlStrip", "cb_Pos_Strip", "cb_OutSize"}
					.Select(n => App.Get<ComboBox>(f, n).SelectedIndex.ToString()))
				.Concat(new[] {"r_TwoUp", "r_Crop2", "r_180deg"}.Select(n => App.Get<RadioButton>(f, n).Checked.ToString()))
				.ToArray();
		}

		[Fact]
		public void SavedLayoutReadsBackTheSame()
		{
			MainForm f = App.Start();
			App.Select(f, "cb_MediaType", 1);
			App.Select(f, "cb_PageSize", 1);
			App.Check(f, "r_TwoUp");
			App.Select(f, "cb_2up", 1);
			App.Type(f, "t_Gutter", "6", "t_Gutter_KeyDown");
			App.Check(f, "r_Crop2");
			App.Check(f, "r_180deg");
			App.Select(f, "cB_PosVer_F", 0);
			App.Type(f, "t_MarginVer_F", "20", "t_MarginVer_F_KeyDown");
			App.Select(f, "cB_PosHor_F", 2);
			// The text is committed through the vertical margin's key handler; the saved value 30
			// shows that it takes effect.
			App.Type(f, "t_MarginHor_F", "30", "t_MarginVer_F_KeyDown");
			App.Select(f, "cb_TextBar", 2);
			App.Select(f, "cb_Pos_TextBar", 3);
			App.Select(f, "cb_ControlStrip", 1);
			App.Select(f, "cb_Pos_Strip", 2);
			App.Select(f, "cb_OutSize", 1);
			string[] saved = State(f);
			// The back margins read 20 and 30 and the back positions read 0 and 2, the same as the
			// front, although only the front controls were set.
			Assert.Equal("SM74 745 605 A3 6 20 30 20 30 1 0 2 0 2 2 3 1 2 1 True True True", string.Join(" ", saved));
			App.Save(f, "RT");
			string file = App.PF("RT");

			// A second, freshly started form reads the saved file, and all 22 entries must equal
			// the first form's state.
			MainForm g = App.Start();
			App.Call(g, "ReadData", file);
			Assert.Equal(saved, State(g));
		}

		[Fact]
		public void EachSchemeWritesItsOwnScheme()
		{
			MainForm f = App.Start();
			// The default one-up layout writes OneUp_1s_1.
			Assert.Contains("\t/Scheme (OneUp_1s_1)", App.Save(f, "S"));
			App.Check(f, "r_TwoUp");
			// Row i gives the expected scheme and binding edge for cb_2up index i. For example,
			// indices 3 and 4 both write Perfect_2 but differ in edge, Left versus Right.
			string[] schemes = {"NUp_1s_1", "NUp_1s_1", "StepRepeat_1s_1", "Perfect_2", "Perfect_2", "SaddleStitch_2", "SaddleStitch_2"};
			string[] edges = {"Left", "Left", "Left", "Left", "Right", "Left", "Right"};
			for(int i = 0; i < schemes.Length; i++)
			{
				App.Select(f, "cb_2up", i);
				string[] lines = App.Save(f, "S");
				// Pairing the index with each value makes a failing assertion show which index
				// broke.
				Assert.Equal(new[] {i.ToString(), "\t/Scheme (" + schemes[i] + ")"}, new[] {i.ToString(), lines.Single(l => l.Contains("/Scheme"))});
				Assert.Equal(new[] {i.ToString(), "(" + edges[i] + ")"}, new[] {i.ToString(), lines.Single(l => l.Contains("/BindingEdge")).Split(' ').Last()});
			}
			App.Select(f, "cb_2up", 1);
			// Indices 0 and 1 share NUp_1s_1; index 1 is set apart by this right-to-left fill
			// order.
			Assert.Contains("\t\t/FillOrder (R2LT2B)", App.Save(f, "S"));
		}

		[Fact]
		public void TwoSidedLayoutWritesTheBackBlock()
		{
			MainForm f = App.Start();
			App.Check(f, "c_DoubleSide");
			App.Select(f, "cB_PosVer_B", 2);
			App.Type(f, "t_MarginVer_B", "15", "t_MarginVer_F_KeyDown");
			string[] lines = App.Save(f, "D");
			Assert.Contains("\t/Scheme (OneUp_2s_1)", lines);
			Assert.Contains("\t/MirrorFrontAsBack false", lines);
			// Lines come front block first, then back: the front keeps 0 mm and the back gets the
			// 15 typed into t_MarginVer_B.
			Assert.Equal(new[] {"\t\t/Right 0 mm", "\t\t/Right 15 mm"}, lines.Where(l => l.StartsWith("\t\t/Right")));
			// The back's HorAlign follows index 2 of cB_PosVer_B, while the front stays
			// AlignCenter.
			Assert.Equal(new[] {"\t\t/HorAlign (AlignCenter)", "\t\t/HorAlign (AlignRight)"}, lines.Where(l => l.StartsWith("\t\t/HorAlign")));
		}
	}
}
