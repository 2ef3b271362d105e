using System;
using System.Drawing;
using System.Windows.Forms;

namespace OfficePickers.ColorPicker
{
	#region OfficeColorPicker class
	/// <summary>
	/// Shows the 40 colours of Excel's palette, 8 in a row, and lets the user pick one.
	/// </summary>
	public class OfficeColorPicker : UserControl
	{
		/// <summary>
		/// Excel colour indexes in the order they are shown, row by row.
		/// </summary>
		static readonly int[] _indexes = new int[]
		{
			1, 53, 52, 51, 49, 11, 55, 56,
			9, 46, 12, 10, 14, 5, 47, 16,
			3, 45, 43, 50, 42, 41, 13, 48,
			7, 44, 6, 4, 8, 33, 54, 15,
			38, 40, 36, 35, 34, 37, 39, 2
		};

		/// <summary>
		/// Excel's default RGB value for each entry of _indexes.
		/// </summary>
		static readonly int[] _rgbs = new int[]
		{
			0x000000, 0x993300, 0x333300, 0x003300, 0x003366, 0x000080, 0x333399, 0x333333,
			0x800000, 0xFF6600, 0x808000, 0x008000, 0x008080, 0x0000FF, 0x666699, 0x808080,
			0xFF0000, 0xFF9900, 0x99CC00, 0x339966, 0x33CCCC, 0x3366FF, 0x800080, 0x969696,
			0xFF00FF, 0xFFCC00, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x00CCFF, 0x993366, 0xC0C0C0,
			0xFF99CC, 0xFFCC99, 0xFFFF99, 0xCCFFCC, 0xCCFFFF, 0x99CCFF, 0xCC99FF, 0xFFFFFF
		};

		const int Columns = 8;
		const int CellSize = 18;
		const int Offset = 1;

		SelectableColor[] _colors = new SelectableColor[_indexes.Length];
		Color _color = Color.Empty;

		/// <summary>
		/// Occurs when the user clicks a swatch.
		/// </summary>
		public event EventHandler SelectedColorChanged;

		#region OfficeColorPicker()
		/// <summary>
		/// Initializes a new instance of the <see cref="OfficeColorPicker"/> class.
		/// </summary>
		public OfficeColorPicker()
		{
			for (int i = 0; i < _colors.Length; i++)
				_colors[i] = new SelectableColor(Color.FromArgb(255, Color.FromArgb(_rgbs[i])));
			this.DoubleBuffered = true;
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Gets or sets the colour; setting it selects the swatch with the same ARGB value, if any.
		/// </summary>
		public Color Color
		{
			get
			{
				return _color;
			}
			set
			{
				_color = value;
				foreach (SelectableColor sc in _colors)
					sc.Selected = sc.Color.ToArgb() == value.ToArgb();
				Invalidate();
			}
		}

		/// <summary>
		/// Gets the Excel colour index of the selected swatch, or -1 when none is selected.
		/// </summary>
		public int ColorIndex
		{
			get
			{
				for (int i = 0; i < _colors.Length; i++)
					if (_colors[i].Selected)
						return _indexes[i];
				return -1;
			}
		}
		#endregion

		#region Painting and mouse
		/// <summary>
		/// Returns the swatch index under the point, or -1 outside the grid.
		/// </summary>
		int HitTest(Point p)
		{
			int col = (p.X - Offset) / CellSize, row = (p.Y - Offset) / CellSize;
			if (p.X < Offset || p.Y < Offset || col >= Columns || row * Columns + col >= _colors.Length)
				return -1;
			return row * Columns + col;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; i < _colors.Length; i++)
			{
				Rectangle cell = new Rectangle(Offset + i % Columns * CellSize, Offset + i / Columns * CellSize, CellSize, CellSize);
				using (SolidBrush brush = new SolidBrush(_colors[i].Color))
					e.Graphics.FillRectangle(brush, cell.X + 3, cell.Y + 3, CellSize - 6, CellSize - 6);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, cell.X + 3, cell.Y + 3, CellSize - 7, CellSize - 7);
				// Hot tracking wins over selection, so the swatch under the mouse is always shown.
				if (_colors[i].HotTrack)
					e.Graphics.DrawRectangle(SystemPens.Highlight, cell.X + 1, cell.Y + 1, CellSize - 3, CellSize - 3);
				else if (_colors[i].Selected)
					e.Graphics.DrawRectangle(SystemPens.ControlText, cell.X + 1, cell.Y + 1, CellSize - 3, CellSize - 3);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int hit = HitTest(e.Location);
			for (int i = 0; i < _colors.Length; i++)
			{
				// Repaint only when the hot swatch changes.
				if (_colors[i].HotTrack != (i == hit))
					Invalidate();
				_colors[i].HotTrack = i == hit;
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			foreach (SelectableColor sc in _colors)
				sc.HotTrack = false;
			Invalidate();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int hit = HitTest(e.Location);
			if (e.Button != MouseButtons.Left || hit < 0)
				return;
			Color = _colors[hit].Color;
			if (SelectedColorChanged != null)
				SelectedColorChanged(this, EventArgs.Empty);
		}
		#endregion
	}
	#endregion
}
