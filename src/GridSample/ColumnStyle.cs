/*
 * Paints a DataGrid text column whose look each cell's handlers decide while it is drawn. Each
 * paint raises up to three events, each with a fresh args object holding the row, this column's
 * index and 1, and reads back the MeetsCriteria value the handler set. The type event can draw an
 * icon over the cell and end painting. Otherwise the contains event can turn the background yellow
 * and the equals event can outline the cell in red.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace GridSample
{
	public class DataGridEnableEventArgs : EventArgs
	{
		private int _column;
		private int _row;
		private int _meetsCriteria;

		public DataGridEnableEventArgs(int row, int col, int val)
		{
			_row = row;
			_column = col;
			_meetsCriteria = val;
		}
		public int Column
		{
			get
			{
				return _column;
			}
			set
			{
				_column = value;
			}
		}
		public int Row
		{
			get
			{
				return _row;
			}
			set
			{
				_row = value;
			}
		}

		public int MeetsCriteria
		{
			get
			{
				return _meetsCriteria;
			}
			set
			{
				_meetsCriteria = value;
			}
		}
	}

	public delegate void CheckCellEventHandler(object sender, DataGridEnableEventArgs e);

	public class ColumnStyle : DataGridTextBoxColumn
	{
		public event CheckCellEventHandler CheckCellType;
		public event CheckCellEventHandler CheckCellContains;
		public event CheckCellEventHandler CheckCellEquals;

		private string[] Ikony = new string[] { "traditional.gif", "multi.gif", "unknown.gif", "virtual.gif", "webcam.gif", "letterbox_hybrid.gif", "earth_cache.gif", "event_cache.gif", "wherigo.gif", "cache_in_trash_out_event.gif"};
		private int _col;
		private Image SourceImage;

		/// <summary>
		/// Paint gets only the row number, so this stored index is what tells handlers which column
		/// is asking.
		/// </summary>
		public ColumnStyle(int column) : base()
		{
			_col = column;
		}

		// This method allows you to change the cell's display.
		protected override void Paint(Graphics g,
			Rectangle Bounds, CurrencyManager Source, int RowNum,
			Brush BackBrush,
			Brush ForeBrush, 
			bool AlignToRight)
		{
			// A handler that leaves MeetsCriteria alone keeps 1, which selects the first icon in
			// the type check and draws the red outline in the equals check.
			int val = 1;
			DataGridEnableEventArgs e;
			if (CheckCellType != null)
			{
				e = new DataGridEnableEventArgs(RowNum, _col, val);
				CheckCellType(this, e);
				if (e.MeetsCriteria < 11)
				{
					base.Paint(g, Bounds, Source, RowNum, BackBrush, ForeBrush, AlignToRight);
					// The value picks an icon by its position in Ikony: 3 gives index 2, the third
					// name, loaded from the folder holding MoZ.ParentForm.cestaRtf.
					SourceImage = new Bitmap(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(MoZ.ParentForm.cestaRtf), Ikony[e.MeetsCriteria - 1]));
					g.DrawImage(SourceImage, Bounds.X + 1, Bounds.Y + 1);
					SourceImage.Dispose();
					return;
				}
				if (e.MeetsCriteria == 2)
				{
					base.Paint(g, Bounds, Source, RowNum, BackBrush, ForeBrush, AlignToRight);
					g.DrawRectangle(new Pen(Color.Yellow, 2), Bounds.X + 1, Bounds.Y + 1, Bounds.Width - 2, Bounds.Height - 2);
					return;
				}
				if (e.MeetsCriteria == 3)
				{
					base.Paint(g, Bounds, Source, RowNum, BackBrush, ForeBrush, AlignToRight);
					g.DrawRectangle(new Pen(Color.Blue, 2), Bounds.X + 1, Bounds.Y + 1, Bounds.Width-2, Bounds.Height-2);
					return;
				}
			}
			if (CheckCellContains != null)
			{
				e = new DataGridEnableEventArgs(RowNum, _col, val);
				CheckCellContains(this, e);

				// The brush is swapped before base.Paint so the yellow fills the background under
				// the text.
				if (e.MeetsCriteria == 2) BackBrush = Brushes.Yellow;
			}

			// The normal text is drawn first so the red outline below lands on top of it.
			base.Paint(g, Bounds, Source, RowNum, BackBrush, ForeBrush, AlignToRight);

			if (CheckCellEquals != null)
			{
				e = new DataGridEnableEventArgs(RowNum, _col, val);
				CheckCellEquals(this, e);
				if (e.MeetsCriteria == 1) using (Pen pen = new Pen(Color.Red, 2)) g.DrawRectangle(pen, Bounds.X + 1, Bounds.Y + 1, Bounds.Width - 2, Bounds.Height - 2);
			}
		}
	}
}
