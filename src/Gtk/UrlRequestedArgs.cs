/*
 * Gives the requested URL and the stream to fill; the stream is null for a zero pointer.
 */
namespace Gtk {
	public class UrlRequestedArgs : GLib.SignalArgs {
		public UrlRequestedArgs() {
		}

		public string Url{
			get {
				return (string) Args [0];
			}
		}

		public HTMLStream Handle{
			get {
				return (HTMLStream) Args [1];
			}
		}
	}
}
