/*
 * Starts the application by passing a new MainFrame to ZProgram, and holds a helper that fills one
 * sample job into a dataset with MainFrame's table layout and writes it out as XML.
 */
using System;
using System.Windows.Forms;
using Ralvato.Net;
using System.Data;

namespace Ralvato.Napis
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            ZProgram.Init();
            ZProgram.ZMain(new MainFrame(), "Napis", args);
        }

		/// <summary>
		/// The DataSet must already contain Cfg and Retezec tables with the columns MainFrame
		/// defines; Main does not call this method.
		/// </summary>
		public static void CreateXml(DataSet ds)
		{
            DataTable dt = ds.Tables["Cfg"];
			DataRow dr = dt.NewRow();
			dr["Key"] = "Vstup";
			dr["Value"] = @"e:\a4.png";
			dt.Rows.Add(dr);
			dr = dt.NewRow();
			dr["Key"] = "Vystup";
			dr["Value"] = @"e:\a4a.png";
			dt.Rows.Add(dr);

			dt = ds.Tables["Retezec"];
			dr = dt.NewRow();
			dr["Text"] = "ěščřžýááíé";
			dr["FamilyFace"] = "Arial";
			dr["EmSize"] = 300.0;
			dr["X"] = 10.0;
			dr["Y"] = 10.0;
			dt.Rows.Add(dr);
			ds.WriteXml(@"e:\vzor.xml");
		}
	}
}
