/*
 * Delegate type for handlers of the CurrentParagraphIndentationChanged event.
 */
namespace Gtk {

	public delegate void CurrentParagraphIndentationChangedHandler(object o, CurrentParagraphIndentationChangedArgs args);
}
