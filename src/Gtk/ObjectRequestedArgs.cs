/*
 * Exposes the requested embedded widget; handlers answer through the inherited RetVal.
 */
namespace Gtk {
	public class ObjectRequestedArgs : GLib.SignalArgs {
		public ObjectRequestedArgs() {
		}

		public HTMLEmbedded Arg2{
			get {
				return (HTMLEmbedded) Args [0];
			}
		}
	}
}
