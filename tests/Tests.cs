using System;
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

	static int Main(string[] args)
	{
		Form form = new MoZ.ParentForm(args);
		form.Show();
		Application.DoEvents();
		DataGrid grid = (DataGrid)form.Controls[0];

		Check("the grid lists the caches in order", grid[0, 0].Equals("Traditional Cache") && grid[0, 1].Equals("GC12")
			&& grid[1, 2].Equals("Castle Rock") && grid[2, 0].Equals("Mega-Event Cache"));

		Console.WriteLine(passed + " passed, " + failed + " failed");
		return failed == 0 ? 0 : 1;
	}
}
