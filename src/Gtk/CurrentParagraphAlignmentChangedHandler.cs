/*
 * Delegate type for handlers of the CurrentParagraphAlignmentChanged event.
 */
namespace Gtk {

	public delegate void CurrentParagraphAlignmentChangedHandler(object o, CurrentParagraphAlignmentChangedArgs args);
}
