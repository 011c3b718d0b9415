/*
 * Drives a live, shown MainForm end to end. Each test writes input files into its own temporary
 * folder, fills the form's named text fields, clicks its buttons, and then checks the scene XML or
 * a field's text. PerformClick blocks while a modal dialog is open, so a polling timer answers
 * those dialogs. Tests run one at a time because that timer looks at the application-wide list of
 * open forms.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SceneGen.Tests
{
	/// <summary>
	/// Drives the real MainForm through its controls: text typed into the fields, buttons clicked.
	/// </summary>
	public class MainFormTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so each test gets its own folder.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "SceneGen.Tests." + Guid.NewGuid().ToString("N"));
		readonly MainForm form = new MainForm();

		public MainFormTests()
		{
			Directory.CreateDirectory(dir);
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			// Recursive delete removes the generated images and scenes.
			Directory.Delete(dir, true);
		}

		string DrawImage(string name, Color[,] pixels)
		{
			string path = Path.Combine(dir, name);
			// Pixels are indexed [row, column], so dimension 1 is the width and dimension 0 the
			// height.
			using (Bitmap bitmap = new Bitmap(pixels.GetLength(1), pixels.GetLength(0)))
			{
				for (int y = 0; y < bitmap.Height; ++y)
					for (int x = 0; x < bitmap.Width; ++x)
						bitmap.SetPixel(x, y, pixels[y, x]);
				bitmap.Save(path, ImageFormat.Png);
			}
			return path;
		}

		void Convert(string image, string scene, string entity)
		{
			form.Controls["text_ImageFile"].Text = image;
			form.Controls["text_SceneFile"].Text = scene;
			form.Controls["text_Entity"].Text = entity;
			((Button)form.Controls["button_Convert"]).PerformClick();
		}

		/// <summary>
		/// Depth-first search that checks each child before its descendants and returns the first
		/// match, or null when none matches.
		/// </summary>
		static T Find<T>(Control parent, Func<T, bool> match) where T : Control
		{
			foreach (Control child in parent.Controls)
			{
				T typed = child as T;
				if (typed != null && match(typed))
					return typed;
				T found = Find(child, match);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Answers the next modal dialog that opens over the form, once the click that opens it runs.
		/// </summary>
		Timer Answer(Action<Form> answer)
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				// The most recently opened form is taken to be the dialog; while only the main
				// form is open, the tick waits for the next one.
				Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
				if (dialog == form)
					return;
				// Stopping before answering makes each timer answer only one dialog.
				timer.Stop();
				answer(dialog);
			};
			timer.Start();
			return timer;
		}

		[Fact]
		public void ConvertWritesOneEntityPerNonWhitePixelInRowOrder()
		{
			Color orange = Color.FromArgb(255, 128, 0);
			string image = DrawImage("in.png", new Color[,]
			{
				{ Color.White, Color.Black, Color.Red },
				{ orange,      Color.White, Color.Gray },
			});
			string scene = Path.Combine(dir, "scene.xml");

			Convert(image, scene, "dot");

			var entities = XDocument.Load(scene).Root.Elements("Entity").Select(e => string.Join(" ",
				e.Attribute("id").Value, e.Element("EntityName").Value,
				e.Element("Position").Attribute("x").Value, e.Element("Position").Attribute("y").Value));
			// Positions are pixel coordinates times 8, and ids count from 1 in row order. Black
			// and gray are expected as dot.ent, red and orange as dot_1.ent, and white pixels get
			// no entity.
			Assert.Equal(new[] { "1 dot.ent 8 0", "2 dot_1.ent 16 0", "3 dot_1.ent 0 8", "4 dot.ent 16 8" }, entities);
		}

		[Fact]
		public void ConvertWritesNothingForAMissingOrAllWhiteImage()
		{
			string scene = Path.Combine(dir, "scene.xml");
			Form shown = null;
			using (Answer(dialog => { shown = dialog; Find<Button>(dialog, b => b.Text == "OK").PerformClick(); }))
				Convert(Path.Combine(dir, "missing.png"), scene, "dot");
			Assert.NotNull(shown);
			Assert.False(File.Exists(scene));

			// A scene file that already exists checks that an all-white image leaves it untouched.
			File.WriteAllText(scene, "old");
			Convert(DrawImage("white.png", new Color[,] { { Color.White, Color.White } }), scene, "dot");
			Assert.Equal("old", File.ReadAllText(scene));
		}

		[Theory]
		[InlineData("OpenImage", "text_ImageFile")]
		[InlineData("OpenScene", "text_SceneFile")]
		public void BrowsePutsTheChosenFileIntoItsField(string button, string field)
		{
			string chosen = Path.Combine(dir, "chosen.png");
			File.WriteAllText(chosen, "");
			using (Answer(dialog =>
			{
				// The dialog's editable combo box is its file name box.
				Find<ComboBox>(dialog, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = chosen;
				Find<Button>(dialog, b => b.Text == "Open").PerformClick();
			}))
				((Button)form.Controls[button]).PerformClick();

			Assert.Equal(chosen, form.Controls[field].Text);
		}
	}
}
