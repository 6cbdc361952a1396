using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace MoZ
{
	public class ParentForm : Form
	{
		// The program's RTF file beside MoZ.exe; ColumnStyle reads the type icons from its folder.
		public static string cestaRtf = Path.Combine(Application.StartupPath, "MoZ.rtf");

		// The cache types in the order of ColumnStyle.Ikony.
		private static string[] typy = new string[] { "Traditional Cache", "Multi-cache", "Unknown Cache", "Virtual Cache", "Webcam Cache", "Letterbox Hybrid", "Earthcache", "Event Cache", "Wherigo Cache", "Cache In Trash Out Event" };
		private DataGrid grid = new DataGrid();
		private TextBox hledat = new TextBox();

		// args[0], when given, is a GPX file of geocaches: one row per wpt.
		public ParentForm(string[] args)
		{
			DataTable kese = new DataTable("Kese");
			kese.Columns.Add("Typ");
			kese.Columns.Add("Kód");
			kese.Columns.Add("Název");
			if (args.Length > 0)
			{
				XmlDocument gpx = new XmlDocument();
				gpx.Load(args[0]);
				foreach (XmlNode wpt in gpx.GetElementsByTagName("wpt"))
				{
					string typ = wpt["type"].InnerText;
					kese.Rows.Add(typ.Substring(typ.IndexOf('|') + 1), wpt["name"].InnerText, wpt["urlname"].InnerText);
				}
			}

			DataGridTableStyle styl = new DataGridTableStyle();
			styl.MappingName = kese.TableName;
			for (int i = 0; i < kese.Columns.Count; i++)
			{
				GridSample.ColumnStyle sloupec = new GridSample.ColumnStyle(i);
				sloupec.MappingName = sloupec.HeaderText = kese.Columns[i].ColumnName;
				if (i == 0) sloupec.CheckCellType += new GridSample.CheckCellEventHandler(Typ);
				sloupec.CheckCellContains += new GridSample.CheckCellEventHandler(Obsahuje);
				sloupec.CheckCellEquals += new GridSample.CheckCellEventHandler(Rovna);
				styl.GridColumnStyles.Add(sloupec);
			}
			grid.TableStyles.Add(styl);
			grid.ReadOnly = true;
			grid.Dock = DockStyle.Fill;
			grid.DataSource = kese;
			Controls.Add(grid);
			hledat.Dock = DockStyle.Top;
			hledat.TextChanged += new EventHandler(Hledej);
			Controls.Add(hledat);
		}

		// A yellow background for a cell that contains the search text.
		private void Obsahuje(object sender, GridSample.DataGridEnableEventArgs e)
		{
			if (hledat.Text != "" && grid[e.Row, e.Column].ToString().Contains(hledat.Text)) e.MeetsCriteria = 2;
		}

		// A red frame, kept at 1, for a cell that equals the search text.
		private void Rovna(object sender, GridSample.DataGridEnableEventArgs e)
		{
			if (hledat.Text == "" || !grid[e.Row, e.Column].Equals(hledat.Text)) e.MeetsCriteria = 0;
		}

		private void Hledej(object sender, EventArgs e)
		{
			grid.Invalidate();
		}

		// The type's icon, 1 to 10 in the order of typy; 11 paints plain text.
		private void Typ(object sender, GridSample.DataGridEnableEventArgs e)
		{
			int i = Array.IndexOf(typy, grid[e.Row, e.Column]);
			e.MeetsCriteria = i < 0 ? 11 : i + 1;
		}
	}
}
