/*
 * Drives the main window of the program end to end: each test builds a fresh temporary folder,
 * makes it the process's current folder, writes XML definitions into its diplom subfolder, then
 * clicks or selects controls found by name. The definitions and assertions use paths relative to
 * the current folder, so tests must run one at a time, which the assembly attribute enforces.
 * ZpracujTwo is the shared setup for the processing tests.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ralvato.Napis;
using Ralvato.Net;
using Xunit;

// The current folder and the Windows Forms loop belong to the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ralvato.Napis.Tests
{
	public class MainFrameTests
	{
		const string Banner = "Napis (C) 2013 Petr Horak, OK1XYZ. Licensed only for Czech radioclub.";

		/// <summary>
		/// Builds one Diplom definition with a single Retezec; cfg is spliced in as ready XML, so
		/// callers pass concatenated Cfg results.
		/// </summary>
		static string Definition(string cfg, string text)
		{
			return "<Diplom>" + cfg + "<Retezec><Text>" + text + "</Text><FamilyFace>DejaVu Sans</FamilyFace>"
				+ "<EmSize>20</EmSize><X>10</X><Y>10</Y></Retezec></Diplom>";
		}

		/// <summary>
		/// Key and value are inserted without XML escaping, so they must not contain markup
		/// characters.
		/// </summary>
		static string Cfg(string key, string value)
		{
			return "<Cfg><Key>" + key + "</Key><Value>" + value + "</Value></Cfg>";
		}

		/// <summary>
		/// Makes a new empty folder with diplom/ in it the current one and returns its path.
		/// </summary>
		static string TempFolder()
		{
			// The GUID in "N" format gives each call its own folder name of napis followed by 32
			// hex digits.
			string dir = Path.Combine(Path.GetTempPath(), "napis-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "diplom"));
			// The current folder is process-wide, so every later relative path in the test
			// resolves here.
			Environment.CurrentDirectory = dir;
			return dir;
		}

		/// <summary>
		/// Makes a current work folder with convert.exe, a 24-bit a4.png and diplom/NAME.xml for
		/// every pair of name and content, and returns the shown main window.
		/// </summary>
		static MainFrame WorkFolder(params string[] definitions)
		{
			string dir = TempFolder();
			// convert.exe must sit beside the test assembly to be copied.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "convert.exe"), Path.Combine(dir, "convert.exe"));
			// A plain white input picture means any stamped text changes its PNG bytes.
			using (Bitmap bmp = new Bitmap(200, 100, PixelFormat.Format24bppRgb))
			{
				using (Graphics grf = Graphics.FromImage(bmp))
					grf.Clear(Color.White);
				bmp.Save(Path.Combine(dir, "a4.png"), ImageFormat.Png);
			}
			// Arguments come as name and content pairs, so WorkFolder("a", xml) writes
			// diplom/a.xml; an odd count throws IndexOutOfRangeException.
			for (int i = 0; i < definitions.Length; i += 2)
				File.WriteAllText(Path.Combine(dir, "diplom", definitions[i] + ".xml"), definitions[i + 1]);
			MainFrame frame = new MainFrame();
			// PerformClick raises Click only when the button can be selected, which needs the
			// window to be visible.
			frame.Show();
			return frame;
		}

		static T Find<T>(Form frame, string name) where T : Control
		{
			// Searches nested controls too; a missing name throws IndexOutOfRangeException, a
			// wrong type InvalidCastException.
			return (T)frame.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Re-encoding as PNG lets two images be compared byte for byte.
		/// </summary>
		static byte[] Png(Image image)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				image.Save(ms, ImageFormat.Png);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The main window after Zpracuj on two definitions, a.xml and b.xml.
		/// </summary>
		static MainFrame ZpracujTwo()
		{
			// Both definitions share the input, while each names its own output so a.png and b.png
			// do not collide.
			string cfg = Cfg("Vstup", "a4.png");
			MainFrame frame = WorkFolder("a", Definition(cfg + Cfg("Vystup", "a.png"), "Alfa"),
				"b", Definition(cfg + Cfg("Vystup", "b.png"), "Beta"));
			Find<Button>(frame, "Zpracuj").PerformClick();
			return frame;
		}

		[Fact]
		public void StartShowsWindowWithCurrentFolder()
		{
			ZProgram.Init();
			MainFrame frame = new MainFrame();
			string cesta = null;
			frame.Shown += delegate
			{
				cesta = Find<TextBox>(frame, "Cesta").Text;
				frame.Close();
			};
			// Run blocks until the Shown handler closes the form, so cesta is set once Run
			// returns.
			ZProgram.ZMain(frame, "Napis", new string[0]);
			Assert.Equal(Environment.CurrentDirectory, cesta);
		}

		[Fact]
		public void ZpracujStampsImagesAndWritesPdfsWithBanner()
		{
			using (MainFrame frame = ZpracujTwo())
			{
				byte[] input = Png(Image.FromFile("a4.png"));
				foreach (string name in new[] { "a", "b" })
				{
					Assert.NotEqual(input, Png(Image.FromFile(name + ".png")));
					// Code page 28591 maps each byte to one char, so binary PDF content reads
					// without decoding errors.
					string pdf = File.ReadAllText(name + ".pdf", System.Text.Encoding.GetEncoding(28591));
					Assert.Single(Regex.Matches(pdf, @"/Producer \("));
					Assert.Contains("/Producer (" + Banner + ")", pdf);
				}
				Assert.Equal(2, Find<ListView>(frame, "Nahledy").Items.Count);
				Assert.Equal("Hotovo", Find<TextBox>(frame, "Prubeh").Text);
			}
		}

		[Theory]
		[InlineData("Vstup", "Vystup")]
		[InlineData("Vystup", "Vstup")]
		public void ZpracujThrowsForMissingKey(string missing, string present)
		{
			using (MainFrame frame = WorkFolder("a", Definition(Cfg(present, "a4.png"), "Alfa")))
			{
				// PerformClick raises Click synchronously, so the handler's exception reaches the
				// test directly.
				Exception ex = Assert.ThrowsAny<Exception>(() => Find<Button>(frame, "Zpracuj").PerformClick());
				Assert.Equal("Cfg." + missing + " undefined", ex.Message);
			}
		}

		[Fact]
		public void ChoosingRowLoadsItsImage()
		{
			using (MainFrame frame = ZpracujTwo())
			{
				PictureBox nahled = Find<PictureBox>(frame, "Nahled");
				ListView nahledy = Find<ListView>(frame, "Nahledy");
				foreach (ListViewItem row in nahledy.Items)
				{
					// Clearing first leaves only the current row selected, so the preview must
					// come from that row.
					nahledy.SelectedItems.Clear();
					row.Selected = true;
					Assert.Equal(Png(Image.FromFile(row.Text)), Png(nahled.Image));
				}
			}
		}

		[Fact]
		public void CreateXmlWritesSampleDefinition()
		{
			TempFolder();
			DataSet ds = new DataSet("Diplom");
			DataTable dt = ds.Tables.Add("Cfg");
			dt.Columns.Add("Key", typeof(string));
			dt.Columns.Add("Value", typeof(string));
			DataTable dt2 = ds.Tables.Add("Retezec");
			dt2.Columns.Add("Text", typeof(string));
			dt2.Columns.Add("FamilyFace", typeof(string));
			dt2.Columns.Add("EmSize", typeof(float));
			dt2.Columns.Add("X", typeof(float));
			dt2.Columns.Add("Y", typeof(float));
			// Clone copies the schema without rows, so the file is read back into the same typed
			// columns.
			DataSet read = ds.Clone();

			Program.CreateXml(ds);

			read.ReadXml(@"e:\vzor.xml");
			Assert.Equal(new object[] { "Vstup", @"e:\a4.png" }, read.Tables["Cfg"].Rows[0].ItemArray);
			Assert.Equal(new object[] { "Vystup", @"e:\a4a.png" }, read.Tables["Cfg"].Rows[1].ItemArray);
			// EmSize comes back as the float 300 because of the typed column.
			Assert.Equal(new object[] { "ěščřžýááíé", "Arial", 300f, 10f, 10f }, read.Tables["Retezec"].Rows[0].ItemArray);
			Assert.Equal(1, read.Tables["Retezec"].Rows.Count);
		}
	}
}
