/*
 * Prints a header or footer band into the given rectangle of the page.
 */
namespace Gtk {

	public delegate void HTMLPrintCallback(Gtk.HTML html, Gnome.PrintContext print_context, double x, double y, double width, double height);
}
