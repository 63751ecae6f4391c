/*
 * Delegate type for handlers of the HTML widget's Redirect event.
 */
namespace Gtk {

	public delegate void RedirectHandler(object o, RedirectArgs args);
}
