// Stand-in for gnome-sharp's Gnome.PrintContext, which can't be had here: a managed
// class over the stand-in native GnomePrintContext (stubs/gnomeprint.c).
namespace Gnome {

	using System;
	using System.Runtime.InteropServices;

	public class PrintContext : GLib.Object {

		public PrintContext (IntPtr raw) : base (raw) {}

		public PrintContext () : base (IntPtr.Zero)
		{
			CreateNativeObject (new string [0], new GLib.Value [0]);
		}

		[DllImport ("gnomeprint-2-2")]
		static extern IntPtr gnome_print_context_get_type ();

		public static new GLib.GType GType {
			get {
				return new GLib.GType (gnome_print_context_get_type ());
			}
		}
	}
}
