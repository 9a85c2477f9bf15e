using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	// The screens and controls that take their DPI from BaseForm (Mono has no Control.DeviceDpi).
	public class DpiScreensTests
	{
		private static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		private static Color PixelOf(Control control, int x, int y)
		{
			using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
			{
				control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
				return bitmap.GetPixel(x, y);
			}
		}

		[Fact]
		public void LogoDialogsShowTheirLogoAtFortyEightUnits()
		{
			using (SplashForm splash = new SplashForm())
			using (AboutForm2 about = new AboutForm2())
			{
				splash.Show();
				about.Show();
				Assert.Equal(new Size(48, 48), Find<PictureBox>(splash, "logoPicture").Image.Size);
				Assert.Equal(new Size(48, 48), Find<PictureBox>(about, "iconPictureBox").Image.Size);
			}
		}

		[Fact]
		public void VersionScreenShowsTheVersionAndTheUpdateChecksAnswer()
		{
			using (AboutForm3 form = new AboutForm3())
			{
				form.Show();
				Label status = Find<Label>(form, "label4");
				string checking = status.Text;
				for (int i = 0; i < 200 && status.Text == checking; i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(10);
				}
				Assert.Equal("Version " + typeof(AboutForm3).Assembly.GetName().Version, Find<Label>(form, "versionLabel").Text);
				Assert.Equal(TimerResolution.GetVersionName(), Find<Label>(form, "siteLabel").Text);
				Assert.EndsWith(" " + TimerResolution.GetVersionName(), form.Text);
				// The update server's stand-in answers nothing: the failure is shown and no download offered.
				Assert.StartsWith("バージョン情報の取得に失敗しました。", status.Text);
				Assert.False(Find<Button>(form, "button1").Visible);
			}
		}

		[Fact]
		public void ResourcePickerShowsTheTunesTableStepsTheSelectionAndSavesItBack()
		{
			Matrix2<object, object> table = new Matrix2<object, object>(new[,]
			{
				{ new Quantity(1.0, PressureUnit.Kilopascal), new Quantity(2.0, PressureUnit.Kilopascal) },
			});
			table.RowIndex.items[0] = 10.0;
			table.ColumnIndex.items[0] = 1000.0;
			table.ColumnIndex.items[1] = 2000.0;
			DescriptorSet tune = new DescriptorSet();
			tune.SetMap(32850, table);
			using (ResourcePickerForm form = new ResourcePickerForm(tune))
			{
				form.Show();
				ComboBox resources = Find<ComboBox>(form, "resourceComboBox");
				Assert.Equal(EntryCatalog.Entries.Select(e => e.Text), resources.Items.Cast<string>());
				Assert.Equal("1 x 2", Find<Label>(form, "infoLabel").Text);
				ChartGridControl grid = Find<ChartGridControl>(form, "chartGrid");
				Assert.Equal(2.0, grid.GetNumericCell(1, 2));
				Button save = Find<Button>(form, "saveButton");
				Assert.False(save.Enabled);

				grid.DataGrid.Select(1, 1, 1, 2);
				ToolStrip edit = Find<ToolStrip>(form, "editToolStrip");
				edit.Items["editButton7"].PerformClick();
				Assert.Equal(3.0, grid.GetNumericCell(1, 2));
				Assert.True(save.Enabled);
				save.PerformClick();
				Assert.False(save.Enabled);
				Assert.Equal(3.0, tune.GetMap(32850).Cells[0, 1].GetValue(PressureUnit.Kilopascal), 9);
			}
		}

		[Fact]
		public void PaletteEditorsShowThePalettesColoursInTheirSwatches()
		{
			ThemePalette palette = new ThemePalette();
			Color[] colours = palette.GetColors();
			using (AboutForm small = new AboutForm(palette))
			using (MainWindow full = new MainWindow(palette))
			{
				small.Show();
				full.Show();
				for (int i = 0; i < 21; i++)
				{
					string name = "pictureBox" + (i + 1);
					if (i < 8)
					{
						Assert.Equal(colours[i], Find<PictureBox>(small, name).BackColor);
					}
					Assert.Equal(colours[i], Find<PictureBox>(full, name).BackColor);
				}
				Assert.Equal(palette.GetText(), Find<TextBox>(full, "textBox1").Text);
			}
		}

		private sealed class ColourButton : HoverImageButton
		{
			private static Bitmap Filled(Color colour)
			{
				Bitmap bitmap = new Bitmap(16, 15);
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.Clear(colour);
				}
				return bitmap;
			}

			private readonly Bitmap normal = Filled(Color.Red);
			private readonly Bitmap hover = Filled(Color.Blue);
			private readonly Bitmap pressed = Filled(Color.Green);

			public override Bitmap GetNormalBitmap()
			{
				return normal;
			}

			public override Bitmap GetHoverBitmap()
			{
				return hover;
			}

			public override Bitmap GetPressedBitmap()
			{
				return pressed;
			}

			internal void Hover(bool inside)
			{
				if (inside)
				{
					OnMouseEnter(EventArgs.Empty);
				}
				else
				{
					OnMouseLeave(EventArgs.Empty);
				}
			}
		}

		[Fact]
		public void HoverImageButtonSwitchesImageOnMouseEnterAndLeave()
		{
			using (Form host = new Form())
			{
				ColourButton button = new ColourButton();
				host.Controls.Add(button);
				host.Show();
				Assert.Equal(new Size(16, 15), button.Size);
				Assert.Equal(Color.Red.ToArgb(), PixelOf(button, 8, 7).ToArgb());
				button.Hover(true);
				Assert.Equal(Color.Blue.ToArgb(), PixelOf(button, 8, 7).ToArgb());
				button.Hover(false);
				Assert.Equal(Color.Red.ToArgb(), PixelOf(button, 8, 7).ToArgb());
			}
		}

		[Fact]
		public void DockIndicatorBoxTakesItsImagesSizeAndIsCutToItsOutline()
		{
			using (Form host = new Form())
			{
				PictureBox box = (PictureBox)new IconHolder().Resolve(new fxa());
				host.Controls.Add(box);
				host.Show();
				// The indicator images are blank placeholders: the box is their size and nothing of it is left visible.
				Assert.Equal(new Size(23, 23), box.Size);
				Assert.False(box.Region.IsVisible(11, 11));
			}
		}
	}
}
