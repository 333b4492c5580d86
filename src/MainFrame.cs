/*
 * For each XML job in the diplom folder under the directory shown in Cesta, the form reads an
 * input and output image path plus a list of text placements, draws that text in black on the
 * input image, previews and saves it, then runs convert.exe to make a PDF with the same name. It
 * then rewrites every "/Producer (" entry in that PDF to hold the banner text and lists the output
 * image. Selecting a listed entry reloads that file into the preview.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Ralvato.Net.Knihovny;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using Ralvato.Net;

namespace Ralvato.Napis
{
	public partial class MainFrame : Form
	{
		/// <summary>
		/// Converted with Encoding.ASCII when written into the PDF, so any non-ASCII character
		/// would come out as '?'.
		/// </summary>
		string banner = "Napis (C) 2013 Petr Horak, OK1XYZ. Licensed only for Czech radioclub.";
		public MainFrame()
		{
			this.InitializeComponent();
            // Cesta is read-only, so this starting directory stays the root for both the diplom
            // folder and convert.exe on every run.
            Cesta.Text = Environment.CurrentDirectory;
		}
		private void Zpracuj_Click(object sender, EventArgs e)
		{
            Nahledy.Items.Clear();
            foreach (string xmls in Directory.EnumerateFiles(Path.Combine(Cesta.Text, "diplom"), "*.xml"))
            {
                Prubeh.Text = Path.GetFileName(xmls);
                Misc.DoEvents();
                // The schema is built before ReadXml so the columns are typed; EmSize, X and Y are
                // later unboxed directly as float, which only works with these typed columns.
                DataSet ds = new DataSet("Diplom");
                DataTable dt = new DataTable("Cfg");
                ds.Tables.Add(dt);
                dt.Columns.Add("Key", typeof(string));
                dt.Columns.Add("Value", typeof(string));
                DataTable dt2 = new DataTable("Retezec");
                ds.Tables.Add(dt2);
                dt2.Columns.Add("Text", typeof(string));
                dt2.Columns.Add("FamilyFace", typeof(string));
                dt2.Columns.Add("EmSize", typeof(float));
                dt2.Columns.Add("X", typeof(float));
                dt2.Columns.Add("Y", typeof(float));
                ds.ReadXml(xmls);
                string vstup = null;
                string vystup = null;
                // If a key appears more than once, the last matching row wins.
                foreach (DataRow dr in dt.Rows)
                {
                    if ("Vstup".CompareTo(dr["Key"]) == 0) vstup = (string)dr["Value"];
                    if ("Vystup".CompareTo(dr["Key"]) == 0) vystup = (string)dr["Value"];
                }
                // A job missing either key throws and ends the whole run, so later XML files are
                // not processed.
                if (vstup == null) throw new Exception("Cfg.Vstup undefined");
                if (vystup == null) throw new Exception("Cfg.Vystup undefined");
                // Reading the bytes into a MemoryStream keeps the image from holding the input
                // file open.
                Image obr = Image.FromStream(new MemoryStream(File.ReadAllBytes(vstup)));
                foreach (DataRow dr in dt2.Rows)
                {
                    Graphics grf = Graphics.FromImage(obr);
                    grf.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    // Each Retezec row is drawn in turn onto the same image, so later rows paint
                    // over earlier ones where they overlap.
                    Font fnt = new Font((string)dr["FamilyFace"], (float)dr["EmSize"]);
                    Brush brs = new SolidBrush(Color.Black);
                    grf.DrawString((string)dr["Text"], fnt, brs, (float)dr["X"], (float)dr["Y"]);
                    grf.Dispose();
                    fnt.Dispose();
                    brs.Dispose();
                }
                using (Nahled.Image) Nahled.Image = obr; //dispose the replaced preview
                obr.Save(vystup);

                // For example, out\a.png gives out\a.pdf beside the image.
                string pdfs = Path.ChangeExtension(vystup, "pdf");
                Prubeh.Text = Path.GetFileName(pdfs);
                Misc.DoEvents();
                // Both paths are quoted so spaces survive; the next step reads the PDF straight
                // away, so it must exist once this call returns.
                Misc.POpen(Path.Combine(Cesta.Text, "convert.exe"), String.Format("\"{0}\" \"{1}\"", vystup, pdfs), null, null);

                byte[] data = File.ReadAllBytes(pdfs);
                // Each replacement can change the file length, so data2 gets 1000 spare bytes and
                // only the first p bytes are kept in data3.
                byte[] data2 = new byte[data.Length + 1000];
                byte[] prod = Encoding.ASCII.GetBytes("/Producer ("); //find producer entry
                int p = 0;
                int i;
                // The loop stops prod.Length bytes before the end, so the match check never reads
                // past the array. The loop after it copies the skipped tail.
                for (i = 0; i < data.Length - prod.Length; i++)
                {
                    bool found = true;
                    for (int j = 0; j < prod.Length; j++)
                    {
                        if (prod[j] == data[i + j]) continue;
                        found = false;
                        break;
                    }
                    if (found)
                    {
                        // For example, with data holding "/Producer (Tool)", b stops on the ')'
                        // after "Tool".
                        int b = i + prod.Length;
                        for (; b < data.Length; b++) //find ending ')'
                            if (data[b] == ')') break;
                        // If no ')' is found, or it is the file's last byte, nothing is replaced
                        // and the bytes are copied as they are.
                        if (b < data.Length - 1)
                        {
                            for (int j = 0; j < prod.Length; j++) //save '/Producer ('
                                data2[p++] = data[i++];
                            byte[] bana = Encoding.ASCII.GetBytes(banner);
                            for (int j = 0; j < bana.Length; j++) //save banner
                                data2[p++] = bana[j];
                            // Moving to the ')' drops the old producer text. The ')' itself is copied
                            // at the end of the loop, so every match becomes "/Producer (" + banner + ")".
                            i = b;
                        }
                    }
                    // After a replacement, i points at the ')', so this copies the closing
                    // bracket.
                    data2[p++] = data[i];
                }
                // i is at data.Length - prod.Length or beyond, so only the remaining tail is
                // copied here.
                for (; i < data.Length; i++)
                    data2[p++] = data[i];
                byte[] data3 = new byte[p];
                Array.Copy(data2, data3, p);
                File.WriteAllBytes(pdfs, data3);
                ListViewItem lvi = new ListViewItem(Path.GetFileName(vystup));
                // The full path is kept in Tag so the selection handler can reload the image.
                lvi.Tag = vystup;
                Nahledy.Items.Add(lvi);
                Misc.DoEvents();
            }
            Prubeh.Text = "Hotovo";
		}

        private void Nahledy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes also raise this event with nothing selected; those are ignored.
            if (Nahledy.SelectedItems.Count != 1) return;
            // The using disposes the previous preview, and the MemoryStream keeps the file from
            // staying open.
            using (Nahled.Image) Nahled.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes((string)Nahledy.SelectedItems[0].Tag)));
        }
    }
}
