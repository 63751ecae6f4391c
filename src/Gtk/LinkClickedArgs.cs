/*
 * Gives link_clicked handlers the clicked URL from the first signal argument.
 */
namespace Gtk {
	public class LinkClickedArgs : GLib.SignalArgs {
		public LinkClickedArgs() {
		}

		public string Url{
			get {
				return (string) Args [0];
			}
		}
	}
}
