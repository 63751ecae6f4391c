/*
 * Delegate type for handlers of the InsertionFontStyleChanged event.
 */
namespace Gtk {

	public delegate void InsertionFontStyleChangedHandler(object o, InsertionFontStyleChangedArgs args);
}
