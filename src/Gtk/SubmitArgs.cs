/*
 * Reads a form submission's method, URL and encoding, in order, from the first three signal
 * arguments.
 */
namespace Gtk {
	public class SubmitArgs : GLib.SignalArgs {
		public SubmitArgs() {
		}

		public string Method{
			get {
				return (string) Args [0];
			}
		}

		public string Url{
			get {
				return (string) Args [1];
			}
		}

		public string Encoding{
			get {
				return (string) Args [2];
			}
		}
	}
}
