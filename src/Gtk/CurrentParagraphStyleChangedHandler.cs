/*
 * Delegate type for handlers of the CurrentParagraphStyleChanged event.
 */
namespace Gtk {

	public delegate void CurrentParagraphStyleChangedHandler(object o, CurrentParagraphStyleChangedArgs args);
}
