/*
 * Exposes the signal's first raw argument, cast to an alignment value, as the paragraph's new
 * alignment.
 */
namespace Gtk {
	public class CurrentParagraphAlignmentChangedArgs : GLib.SignalArgs {
		public CurrentParagraphAlignmentChangedArgs() {
		}

		public HTMLParagraphAlignment NewAlignment{
			get {
				return (HTMLParagraphAlignment) Args [0];
			}
		}
	}
}
