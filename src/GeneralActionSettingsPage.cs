using System.Windows.Forms;

namespace PelriRia.SCF {
	/// <summary>
	/// The base of an action's settings page: the page writes what the user picks into settings.
	/// </summary>
	public class GeneralActionSettingsPage : UserControl {
		public GeneralActionSettings settings;
	}
}
