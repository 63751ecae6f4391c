/*
 * Delegate type for handlers of the HTML widget's Submit event.
 */
namespace Gtk {

	public delegate void SubmitHandler(object o, SubmitArgs args);
}
