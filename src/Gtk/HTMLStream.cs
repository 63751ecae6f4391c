/*
 * Wraps a native stream that feeds content to an HTML widget. A stream comes from HTML.Begin or a
 * signal, or is built around application functions that receive the types query, each write and
 * the close. Write passes the UTF-8 byte count of its text, Types returns a copy of the native
 * string, and Close ends the stream with a status.
 */
namespace Gtk {

	using System;
	using System.Runtime.InteropServices;

	public class HTMLStream : GLib.Opaque {

		public HTMLStream (IntPtr raw) : base (raw) {}

		[DllImport ("gtkhtml-3.0")]
		static extern IntPtr gtk_html_stream_new (IntPtr html, GtkSharp.HTMLStreamTypesFuncNative types_func, GtkSharp.HTMLStreamWriteFuncNative write_func, GtkSharp.HTMLStreamCloseFuncNative close_func, IntPtr user_data);

		// The wrappers are kept as long as the widget, which outlives the streams it is given.
		public HTMLStream (HTML html, HTMLStreamTypesFunc types_func, HTMLStreamWriteFunc write_func, HTMLStreamCloseFunc close_func)
		{
			GtkSharp.HTMLStreamTypesFuncWrapper types_func_wrapper = new GtkSharp.HTMLStreamTypesFuncWrapper (types_func, html);
			GtkSharp.HTMLStreamWriteFuncWrapper write_func_wrapper = new GtkSharp.HTMLStreamWriteFuncWrapper (write_func, html);
			GtkSharp.HTMLStreamCloseFuncWrapper close_func_wrapper = new GtkSharp.HTMLStreamCloseFuncWrapper (close_func, html);
			// Null user data is passed; the three wrappers carry the widget instead.
			Raw = gtk_html_stream_new (html.Handle, types_func_wrapper.NativeDelegate, write_func_wrapper.NativeDelegate, close_func_wrapper.NativeDelegate, IntPtr.Zero);
		}

		[DllImport ("gtkhtml-3.0")]
		static extern IntPtr gtk_html_stream_get_types (IntPtr stream);

		public string Types {
			get {
				// The native string is copied and then freed, so each read makes a new query and a
				// new allocation.
				return GLib.Marshaller.PtrToStringGFree (gtk_html_stream_get_types (Handle));
			}
		}

		[DllImport ("gtkhtml-3.0")]
		static extern void gtk_html_stream_write (IntPtr stream, string buffer, UIntPtr size);

		public void Write (string buffer)
		{
			// The size is in UTF-8 bytes, not characters: a five-character string with one
			// two-byte character is sent with size 6.
			gtk_html_stream_write (Handle, buffer, new UIntPtr ((ulong) System.Text.Encoding.UTF8.GetByteCount (buffer)));
		}

		[DllImport ("gtkhtml-3.0")]
		static extern void gtk_html_stream_close (IntPtr stream, int status);

		public void Close (HTMLStreamStatus status)
		{
			// The status goes to native code as its int value: 0 for Ok, 1 for Error.
			gtk_html_stream_close (Handle, (int) status);
		}
	}
}
