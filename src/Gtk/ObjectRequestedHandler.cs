/*
 * Delegate type for handlers of the HTML widget's ObjectRequested event.
 */
namespace Gtk {

	public delegate void ObjectRequestedHandler(object o, ObjectRequestedArgs args);
}
