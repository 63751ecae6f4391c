/*
 * Delegate type for handlers of the HTML widget's CursorMove event.
 */
namespace Gtk {

	public delegate void CursorMoveHandler(object o, CursorMoveArgs args);
}
