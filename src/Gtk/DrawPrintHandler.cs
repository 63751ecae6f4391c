/*
 * Delegate type for handlers of the embedded widget's DrawPrint event.
 */
namespace Gtk {

	public delegate void DrawPrintHandler(object o, DrawPrintArgs args);
}
