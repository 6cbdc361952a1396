/*
 * Opens the form on the GPX file in args[0], reads back the cells it lists and samples pixels of
 * its painting to check the type icons and search highlighting; Main returns 1 when any check
 * fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// Runs each job through MoZ.ParentForm; args[0] is tests/caches.gpx.
static class Tests
{
	static int passed, failed;

	static void Check(string name, bool ok)
	{
		Console.WriteLine((ok ? "ok   " : "FAIL ") + name);
		if (ok) passed++; else failed++;
	}

	// The colour at (x, 1) inside a cell of the grid as it paints itself.
	static int Pixel(DataGrid grid, int row, int column, int x)
	{
		Bitmap shot = new Bitmap(grid.Width, grid.Height);
		grid.DrawToBitmap(shot, new Rectangle(0, 0, grid.Width, grid.Height));
		Rectangle cell = grid.GetCellBounds(row, column);
		return shot.GetPixel(cell.X + x, cell.Y + 1).ToArgb();
	}

	static int Main(string[] args)
	{
		Form form = new MoZ.ParentForm(args);
		form.Show();
		// DoEvents lets the shown form lay out and paint before cells and bounds are read.
		Application.DoEvents();
		// Controls[0] is the grid and Controls[1] the search box, in the order the constructor
		// adds them.
		DataGrid grid = (DataGrid)form.Controls[0];

		Check("the grid lists the caches in order", grid[0, 0].Equals("Traditional Cache") && grid[0, 1].Equals("GC12")
			&& grid[1, 2].Equals("Castle Rock") && grid[2, 0].Equals("Mega-Event Cache"));

		Check("a known type shows its icon", Pixel(grid, 1, 0, 1) == new Bitmap(Application.StartupPath + "/earth_cache.gif").GetPixel(0, 0).ToArgb());
		Check("another type shows no icon", Pixel(grid, 2, 0, 1) == grid.BackColor.ToArgb());

		TextBox search = (TextBox)form.Controls[1];
		int plain = grid.BackColor.ToArgb(), yellow = Color.Yellow.ToArgb(), red = Color.Red.ToArgb();
		// Setting the text raises TextChanged, whose handler invalidates the grid; Pixel then
		// paints it afresh into a bitmap.
		search.Text = "GC12";
		Check("a cell equal to the search text is framed in red", Pixel(grid, 0, 1, 1) == red);
		// x = 70 samples inside the cell, away from the edge where a frame shows at x = 1.
		Check("a cell containing it is yellow, unframed", Pixel(grid, 1, 1, 1) == yellow && Pixel(grid, 1, 1, 70) == yellow);
		Check("another cell has neither", Pixel(grid, 2, 1, 1) == plain && Pixel(grid, 2, 1, 70) == plain);
		search.Text = "";
		Check("an empty search text highlights and frames nothing", Pixel(grid, 0, 1, 1) == plain && Pixel(grid, 1, 1, 70) == plain);

		Console.WriteLine(passed + " passed, " + failed + " failed");
		return failed == 0 ? 0 : 1;
	}
}
