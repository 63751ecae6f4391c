namespace Gtk {

	using System;
	using System.Runtime.InteropServices;

	public class HTMLStream : GLib.Opaque {

		public HTMLStream (IntPtr raw) : base (raw) {}

		[DllImport ("gtkhtml-3.0")]
		static extern void gtk_html_stream_write (IntPtr stream, string buffer, UIntPtr size);

		public void Write (string buffer)
		{
			gtk_html_stream_write (Handle, buffer, new UIntPtr ((ulong) System.Text.Encoding.UTF8.GetByteCount (buffer)));
		}

		[DllImport ("gtkhtml-3.0")]
		static extern void gtk_html_stream_close (IntPtr stream, int status);

		public void Close (HTMLStreamStatus status)
		{
			gtk_html_stream_close (Handle, (int) status);
		}
	}
}
