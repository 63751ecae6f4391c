/*
 * Delegate type for handlers of the HTML widget's Scroll event.
 */
namespace Gtk {

	public delegate void ScrollHandler(object o, ScrollArgs args);
}
