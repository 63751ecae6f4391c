/*
 * Receives each buffer written to a custom stream with its UTF-8 byte size.
 */
namespace Gtk {

	public delegate void HTMLStreamWriteFunc(Gtk.HTMLStream stream, string buffer, ulong size);
}
