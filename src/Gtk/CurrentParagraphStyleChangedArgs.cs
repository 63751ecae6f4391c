/*
 * Reads the new paragraph style from the signal's first raw argument.
 */
namespace Gtk {
	public class CurrentParagraphStyleChangedArgs : GLib.SignalArgs {
		public CurrentParagraphStyleChangedArgs() {
		}

		public HTMLParagraphStyle NewStyle{
			get {
				return (HTMLParagraphStyle) Args [0];
			}
		}
	}
}
