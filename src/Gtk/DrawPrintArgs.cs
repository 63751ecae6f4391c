/*
 * Reads a print context from the signal's first argument for print-drawing handlers.
 */
namespace Gtk {
	public class DrawPrintArgs : GLib.SignalArgs {
		public DrawPrintArgs() {
		}

		public Gnome.PrintContext Arg2{
			get {
				return (Gnome.PrintContext) Args [0];
			}
		}
	}
}
