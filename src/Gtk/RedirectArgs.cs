/*
 * Gives redirect handlers the target URL and the int delay, in signal argument order.
 */
namespace Gtk {
	public class RedirectArgs : GLib.SignalArgs {
		public RedirectArgs() {
		}

		public string Url{
			get {
				return (string) Args [0];
			}
		}

		public int Delay{
			get {
				return (int) Args [1];
			}
		}
	}
}
