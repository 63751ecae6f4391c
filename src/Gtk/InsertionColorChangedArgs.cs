/*
 * Gives insertion-color handlers the new color from the first signal argument.
 */
namespace Gtk {
	public class InsertionColorChangedArgs : GLib.SignalArgs {
		public InsertionColorChangedArgs() {
		}

		public Gdk.Color Color{
			get {
				return (Gdk.Color) Args [0];
			}
		}
	}
}
