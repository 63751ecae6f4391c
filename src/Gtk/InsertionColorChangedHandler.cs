/*
 * Delegate type for handlers of the InsertionColorChanged event.
 */
namespace Gtk {

	public delegate void InsertionColorChangedHandler(object o, InsertionColorChangedArgs args);
}
