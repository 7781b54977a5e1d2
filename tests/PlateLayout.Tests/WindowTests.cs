/*
 * Checks the main window itself: the item count and default selection of each combo box, the
 * defaults shown at start, the preview's page drawing and its resizing, and a Japanese UI culture.
 * PagePixels measures the drawn page area so one-up and two-up previews can be compared.
 */
namespace PlateLayout.Tests
{
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;
	using Xunit;

	public class WindowTests
	{
		[Fact]
		public void OpensWithEveryComboFilledAndSelected()
		{
			MainForm f = App.Start();
			// Each row gives a control name, its item count and its selected index. cb_2up expects
			// -1, meaning nothing is selected at start.
			var expected = new[] {
				new object[] {"cb_TextBar", 3, 0}, new object[] {"cb_ControlStrip", 3, 0},
				new object[] {"cB_PosHor_F", 3, 1}, new object[] {"cB_PosHor_B", 3, 1},
				new object[] {"cB_PosVer_F", 3, 1}, new object[] {"cB_PosVer_B", 3, 1},
				new object[] {"cb_OutSize", 3, 2}, new object[] {"cb_Pos_TextBar", 4, 1},
				new object[] {"cb_Pos_Strip", 4, 0}, new object[] {"cb_2up", 7, -1},
				new object[] {"cb_Device", 2, 0}, new object[] {"cb_MediaType", 3, 0}, new object[] {"cb_PageSize", 5, 0}};
			foreach(object[] e in expected)
			{
				ComboBox cb = App.Get<ComboBox>(f, (string)e[0]);
				// Including the name in both arrays makes a failure show which combo differs.
				Assert.Equal(e, new object[] {e[0], cb.Items.Count, cb.SelectedIndex});
			}
			Assert.Equal("PT-R8600 SM102 1030 790 A4", string.Join(" ", App.Get<ComboBox>(f, "cb_Device").Text, App.Get<ComboBox>(f, "cb_MediaType").Text,
				App.Get<TextBox>(f, "t_MediaSize_W").Text, App.Get<TextBox>(f, "t_MediaSize_H").Text, App.Get<ComboBox>(f, "cb_PageSize").Text));
			Assert.Equal("- New -", App.Get<Label>(f, "l_PfName").Text);
			Assert.False(App.Get<Button>(f, "btn_Save").Enabled);
		}

		/// <summary>
		/// Draws the preview panel into a bitmap and counts WhiteSmoke pixels as the page area. The
		/// count holds only as long as pages are painted in that colour and nothing else is.
		/// </summary>
		static int PagePixels(MainForm f)
		{
			Panel p = App.Get<Panel>(f, "PanelPrev");
			Bitmap bmp = new Bitmap(p.Width, p.Height);
			p.DrawToBitmap(bmp, new Rectangle(0, 0, p.Width, p.Height));
			int n = 0;
			for(int x = 0; x < bmp.Width; x++)
				for(int y = 0; y < bmp.Height; y++) if(bmp.GetPixel(x, y).ToArgb() == Color.WhiteSmoke.ToArgb()) n++;
			return n;
		}

		[Fact]
		public void PreviewShowsOnePageForOneUpAndTwoForTwoUpAndFollowsTheWindowSize()
		{
			MainForm f = App.Start();
			int one = PagePixels(f);
			App.Check(f, "r_TwoUp");
			// Two pages should cover about twice the area. For example, 10000 pixels one-up allows
			// 18000 to 22000 two-up.
			double ratio = (double)PagePixels(f) / one;
			Assert.InRange(ratio, 1.8, 2.2);
			int width = App.Get<Panel>(f, "PanelPrev").Width;
			f.Size = new Size(f.Width + 200, f.Height);
			// The panel must widen by exactly the 200 pixels the form grew.
			Assert.Equal(width + 200, App.Get<Panel>(f, "PanelPrev").Width);
		}

		[Fact]
		public void JapaneseWindowOffersCentreMarksAndSavesThem()
		{
			// The previous UI culture is restored in finally so later tests run with their own
			// culture.
			CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
			try {
				MainForm f = App.Start();
				Assert.Equal("デバイス：", App.Get<Label>(f, "l_OutputDevice").Text);
				Assert.Equal("なし", App.Get<ComboBox>(f, "cb_TextBar").Text);
				Assert.True(App.Get<CheckBox>(f, "c_CenterCrop").Visible);
				App.Check(f, "r_Crop1");
				App.Check(f, "c_CenterCrop");
				// The handler is registered before the click because the naming dialog opens
				// during Save As; it types JP and presses OK.
				App.OnDialog(d => { App.Get<TextBox>(d, "t_Name").Text = "JP"; App.Click(d, "btn_OK"); });
				App.Click(f, "btn_Save_As");
				// Exactly one message box text must have been shown.
				Assert.Equal(new[] {"RIPの追加機能として書き出しました"}, App.Messages);
				Assert.Contains(" /CropCenter 0 def", File.ReadAllLines(App.PF("JP")));
			} finally {
				Thread.CurrentThread.CurrentUICulture = ui;
			}
		}
	}
}
