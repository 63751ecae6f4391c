/*
 * Wraps a native embedded-object widget as a Gtk.Bin, built from a class id, name, type, data and
 * size, or adopted from a native pointer. Its DrawGdk and DrawPrint events use private copies of
 * HTML's AddSignalHandler and RemoveSignalHandler. Those copies keep one marshaller per signal and
 * connection phase in the inherited before and after tables.
 */
namespace Gtk {

	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	public class HTMLEmbedded : Gtk.Bin {

		public HTMLEmbedded (IntPtr raw) : base (raw) {}

		[DllImport ("gtkhtml-3.0")]
		static extern IntPtr gtk_html_embedded_new (string classid, string name, string type, string data, int width, int height);

		/// <summary>
		/// The base gets no native object; the one made from the arguments is stored through Raw.
		/// </summary>
		public HTMLEmbedded (string classid, string name, string type, string data, int width, int height) : base (IntPtr.Zero)
		{
			Raw = gtk_html_embedded_new (classid, name, type, data, width, height);
		}

		[DllImport ("gtkhtml-3.0")]
		static extern IntPtr gtk_html_embedded_get_type ();

		/// <summary>
		/// Native type of the embedded widget, hiding Bin's.
		/// </summary>
		public static new GLib.GType GType {
			get {
				return new GLib.GType (gtk_html_embedded_get_type ());
			}
		}

		[GLib.Signal ("draw_gdk")]
		public event DrawGdkHandler DrawGdk {
			add {
				// A drawable, a graphics context and two ints, which DrawGdkArgs exposes as Arg2
				// to Arg5.
				AddSignalHandler ("draw_gdk", value, typeof (GtkSharp.voidObjectObjectObjectintintSignal), typeof (DrawGdkArgs));
			}
			remove {
				RemoveSignalHandler ("draw_gdk", value);
			}
		}

		[GLib.Signal ("draw_print")]
		public event DrawPrintHandler DrawPrint {
			add {
				// One object argument, the print context, which DrawPrintArgs exposes as Arg2.
				AddSignalHandler ("draw_print", value, typeof (GtkSharp.voidObjectObjectSignal), typeof (DrawPrintArgs));
			}
			remove {
				RemoveSignalHandler ("draw_print", value);
			}
		}

		// The first handler of a kind connects the signal's marshaller, after the default
		// handler unless it is [GLib.ConnectBefore]; later ones join it.
		void AddSignalHandler (string name, Delegate handler, Type marshaller, Type argstype)
		{
			bool before = handler.Method.IsDefined (typeof (GLib.ConnectBeforeAttribute), false);
			Hashtable signals = before ? BeforeSignals : AfterSignals;
			EventHandlerList handlers = before ? BeforeHandlers : AfterHandlers;
			// Checked before the handler is recorded below, so null means this is the first
			// handler of its phase and a marshaller must be created.
			if (handlers [name] == null)
				signals [name] = Activator.CreateInstance (marshaller, this, name, handler, argstype, before ? 0 : (int) GLib.ConnectFlags.After);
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
			// Looked up before the list removal; null means nothing was connected in this phase.
			GLib.SignalCallback signal = signals [name] as GLib.SignalCallback;
			handlers.RemoveHandler (name, handler);
			if (signal == null)
				return;
			signal.RemoveDelegate (handler);
			// Only after the last handler of this phase goes is the entry dropped, so the next add
			// connects afresh.
			if (handlers [name] == null) {
				signals.Remove (name);
				signal.Dispose ();
			}
		}
	}
}
