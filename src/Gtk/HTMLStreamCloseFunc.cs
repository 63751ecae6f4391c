/*
 * Called when a custom stream closes, with the status passed to Close.
 */
namespace Gtk {

	public delegate void HTMLStreamCloseFunc(Gtk.HTMLStream stream, Gtk.HTMLStreamStatus status);
}
