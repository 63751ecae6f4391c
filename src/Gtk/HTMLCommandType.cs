/*
 * Commands the command signal carries, numbered from zero.
 */
namespace Gtk {

	public enum HTMLCommandType {

		Undo,
		Redo,
		Copy,
		CopyAndDisableSelection,
		Cut,
		Paste,
	}
}
