namespace Gtk {

	using System;
	using System.Runtime.InteropServices;

	public class HTMLEmbedded : Gtk.Bin {

		public HTMLEmbedded (IntPtr raw) : base (raw) {}

		[DllImport ("gtkhtml-3.0")]
		static extern IntPtr gtk_html_embedded_new (string classid, string name, string type, string data, int width, int height);

		public HTMLEmbedded (string classid, string name, string type, string data, int width, int height) : base (IntPtr.Zero)
		{
			Raw = gtk_html_embedded_new (classid, name, type, data, width, height);
		}

		[DllImport ("gtkhtml-3.0")]
		static extern IntPtr gtk_html_embedded_get_type ();

		public static new GLib.GType GType {
			get {
				return new GLib.GType (gtk_html_embedded_get_type ());
			}
		}
	}
}
