/*
 * Delegate type for handlers of the HTML widget's UrlRequested event.
 */
namespace Gtk {

	public delegate void UrlRequestedHandler(object o, UrlRequestedArgs args);
}
