namespace Gtk {

	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	public class HTML : Gtk.Layout {

		public HTML (IntPtr raw) : base (raw) {}

		[DllImport ("gtkhtml-3.0")]
		static extern IntPtr gtk_html_new ();

		public HTML () : base (IntPtr.Zero)
		{
			Raw = gtk_html_new ();
		}

		[DllImport ("gtkhtml-3.0")]
		static extern IntPtr gtk_html_get_type ();

		public static new GLib.GType GType {
			get {
				return new GLib.GType (gtk_html_get_type ());
			}
		}

		[DllImport ("gtkhtml-3.0")]
		static extern IntPtr gtk_html_begin (IntPtr html);

		public HTMLStream Begin ()
		{
			return new HTMLStream (gtk_html_begin (Handle));
		}

		[DllImport ("gtkhtml-3.0")]
		static extern bool gtk_html_save (IntPtr html, GtkSharp.HTMLSaveReceiverFnNative receiver, IntPtr data);

		public bool Save (HTMLSaveReceiverFn receiver)
		{
			GtkSharp.HTMLSaveReceiverFnWrapper receiver_wrapper = new GtkSharp.HTMLSaveReceiverFnWrapper (receiver, this);
			return gtk_html_save (Handle, receiver_wrapper.NativeDelegate, IntPtr.Zero);
		}

		[GLib.Signal ("load_done")]
		public event EventHandler LoadDone {
			add {
				AddSignalHandler ("load_done", value, typeof (GtkSharp.voidObjectSignal), typeof (EventArgs));
			}
			remove {
				RemoveSignalHandler ("load_done", value);
			}
		}

		// The first handler of a kind connects the signal's marshaller, flags 0 for a
		// [GLib.ConnectBefore] handler and 1 (after) for any other; later ones join it.
		void AddSignalHandler (string name, Delegate handler, Type marshaller, Type argstype)
		{
			bool before = handler.Method.IsDefined (typeof (GLib.ConnectBeforeAttribute), false);
			Hashtable signals = before ? BeforeSignals : AfterSignals;
			EventHandlerList handlers = before ? BeforeHandlers : AfterHandlers;
			if (handlers [name] == null)
				signals [name] = Activator.CreateInstance (marshaller, this, name, handler, argstype, before ? 0 : 1);
			else
				((GLib.SignalCallback) signals [name]).AddDelegate (handler);
			handlers.AddHandler (name, handler);
		}

		// Removing the last handler of a kind disposes its marshaller, which disconnects it.
		void RemoveSignalHandler (string name, Delegate handler)
		{
			bool before = handler.Method.IsDefined (typeof (GLib.ConnectBeforeAttribute), false);
			Hashtable signals = before ? BeforeSignals : AfterSignals;
			EventHandlerList handlers = before ? BeforeHandlers : AfterHandlers;
			GLib.SignalCallback signal = signals [name] as GLib.SignalCallback;
			handlers.RemoveHandler (name, handler);
			if (signal == null)
				return;
			signal.RemoveDelegate (handler);
			if (handlers [name] == null) {
				signals.Remove (name);
				signal.Dispose ();
			}
		}
	}
}
