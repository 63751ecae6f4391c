/*
 * Delegate type for handlers of the HTML widget's LinkClicked event.
 */
namespace Gtk {

	public delegate void LinkClickedHandler(object o, LinkClickedArgs args);
}
