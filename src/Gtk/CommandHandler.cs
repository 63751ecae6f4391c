/*
 * Delegate type for handlers of the HTML widget's Command event.
 */
namespace Gtk {

	public delegate void CommandHandler(object o, CommandArgs args);
}
