/*
 * Reads a cursor move's direction from slot 0 and its skip type from slot 1.
 */
namespace Gtk {
	public class CursorMoveArgs : GLib.SignalArgs {
		public CursorMoveArgs() {
		}

		public DirectionType DirType{
			get {
				return (DirectionType) Args [0];
			}
		}

		public HTMLCursorSkipType Skip{
			get {
				return (HTMLCursorSkipType) Args [1];
			}
		}
	}
}
