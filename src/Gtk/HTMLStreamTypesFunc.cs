/*
 * Answers a custom stream's types query, which HTMLStream.Types returns.
 */
namespace Gtk {

	public delegate string HTMLStreamTypesFunc(Gtk.HTMLStream stream);
}
