using System.Drawing;
using System.Windows.Forms;

namespace OfficePickers.ColorPicker
{
	#region SelectableColor class
	/// <summary>
	/// Represents a <see cref="Color"/> that can be selected and is the part of a collection.
	/// </summary>
	internal class SelectableColor
	{
		/// <summary>
		/// Holds one palette entry and its two display states.
		/// </summary>
		Color _color;

		/// <summary>
		/// Selected and HotTrack are independent flags, and setting one never clears the other.
		/// </summary>
		bool _selected;
		bool _hotTrack;

		#region Public properties
		/// <summary>
		/// Gets or sets the color.
		/// </summary>
		/// <value>The color. Default is <see cref="Color.Empty"/></value>
		public Color Color
		{
			get
			{
				return _color;
			}
			set
			{
				_color = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the color is selected.
		/// </summary>
		/// <value>True if the color is selected, otherwise false. Default is false.</value>
		public bool Selected
		{
			get
			{
				return _selected;
			}

			set
			{
				_selected = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the color is hot tracked.
		/// </summary>
		/// <value>True if the color is hot tracked, otherwise false. Default is false.</value>
		public bool HotTrack
		{
			get
			{
				return _hotTrack;
			}
			set
			{
				_hotTrack = value;
			}
		}
		#endregion

		#region SelectableColor()
		/// <summary>
		/// Initializes a new instance of the <see cref="SelectableColor"/> class.
		/// </summary>
		/// <param name="color">The color to use.</param>
		public SelectableColor(Color color)
		{
			// Only the colour is set here, so both flags start false.
			this._color = color;
		}
		#endregion
	}
	#endregion
}
