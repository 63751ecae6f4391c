/*
 * Reads the new paragraph indentation from the signal's first argument.
 */
namespace Gtk {
	public class CurrentParagraphIndentationChangedArgs : GLib.SignalArgs {
		public CurrentParagraphIndentationChangedArgs() {
		}

		public uint NewIndentation{
			get {
				return (uint) Args [0];
			}
		}
	}
}
