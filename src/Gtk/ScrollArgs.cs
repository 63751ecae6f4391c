/*
 * Reads the scroll signal's orientation, scroll type and float position from arguments zero to
 * two.
 */
namespace Gtk {
	public class ScrollArgs : GLib.SignalArgs {
		public ScrollArgs() {
		}

		public Orientation Orientation{
			get {
				return (Orientation) Args [0];
			}
		}

		public ScrollType ScrollType{
			get {
				return (ScrollType) Args [1];
			}
		}

		public float Position{
			get {
				return (float) Args [2];
			}
		}
	}
}
