/*
 * Exposes the first signal argument of the command signal as an HTMLCommandType.
 */
namespace Gtk {
	public class CommandArgs : GLib.SignalArgs {
		public CommandArgs() {
		}

		public HTMLCommandType ComType{
			get {
				return (HTMLCommandType) Args [0];
			}
		}
	}
}
