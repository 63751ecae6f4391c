/*
 * Delegate type for handlers of the embedded widget's DrawGdk event.
 */
namespace Gtk {

	public delegate void DrawGdkHandler(object o, DrawGdkArgs args);
}
