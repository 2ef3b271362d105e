using System.Windows.Forms;

namespace OfficePickers.ColorPicker
{
    #region Enums

    /// <summary>
    /// Specifies the way images and text are displayed on the ToolStripColorPicker control.
    /// </summary>
    public enum ToolStripColorPickerDisplayType
    {
        NormalImage = 0,
        NormalImageAndText = 1,
        UnderLineAndImage = 2,
        UnderLineAndText = 3,
        UnderLineTextAndImage = 4, 
        UnderLineOnly = 5,
        None = 6,
        Text = 7
        
    }
    #endregion
}
