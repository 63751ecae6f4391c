/*
 * Wraps a native HTML widget as a Gtk.Layout, either creating the native object or adopting an
 * existing pointer. Begin opens a stream that loads content into the widget, Save hands the
 * document to a managed receiver, and PrintWithHeaderFooter prints with managed band callbacks.
 * Each event pairs a native signal name with a marshaller type and an args type. Adding and
 * removing handlers goes through AddSignalHandler and RemoveSignalHandler, which share the
 * inherited BeforeSignals/AfterSignals tables and BeforeHandlers/AfterHandlers lists. Through
 * these, one marshaller per signal and connection phase serves all of that phase's handlers.
 */
namespace Gtk {

	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	public class HTML : Gtk.Layout {

		/// <summary>
		/// Wraps a native widget that already exists instead of creating one.
		/// </summary>
		public HTML (IntPtr raw) : base (raw) {}

		[DllImport ("gtkhtml-3.0")]
		static extern IntPtr gtk_html_new ();

		/// <summary>
		/// The base gets IntPtr.Zero so it makes no native object; the widget created next is
		/// stored through Raw.
		/// </summary>
		public HTML () : base (IntPtr.Zero)
		{
			Raw = gtk_html_new ();
		}

		[DllImport ("gtkhtml-3.0")]
		static extern IntPtr gtk_html_get_type ();

		/// <summary>
		/// Hides Layout's GType with the native type of this widget; looking up HTML's signals by
		/// type needs this value.
		/// </summary>
		public static new GLib.GType GType {
			get {
				return new GLib.GType (gtk_html_get_type ());
			}
		}

		[DllImport ("gtkhtml-3.0")]
		static extern IntPtr gtk_html_begin (IntPtr html);

		/// <summary>
		/// Each call wraps a new native stream bound to this widget. Content written to it and then
		/// closed with Ok loads into the widget, and LoadDone fires once after all the writes.
		/// </summary>
		public HTMLStream Begin ()
		{
			return new HTMLStream (gtk_html_begin (Handle));
		}

		[DllImport ("gtkhtml-3.0")]
		static extern bool gtk_html_save (IntPtr html, GtkSharp.HTMLSaveReceiverFnNative receiver, IntPtr data);

		/// <summary>
		/// Wraps the managed receiver so native code can call it with the document text, and passes
		/// null user data. The native result is returned as it is, so a receiver that returns false
		/// makes Save return false.
		/// </summary>
		public bool Save (HTMLSaveReceiverFn receiver)
		{
			GtkSharp.HTMLSaveReceiverFnWrapper receiver_wrapper = new GtkSharp.HTMLSaveReceiverFnWrapper (receiver, this);
			return gtk_html_save (Handle, receiver_wrapper.NativeDelegate, IntPtr.Zero);
		}

		[DllImport ("gtkhtml-3.0")]
		static extern void gtk_html_print_with_header_footer (IntPtr html, IntPtr print_context, double header_height, double footer_height, GtkSharp.HTMLPrintCallbackNative header_print, GtkSharp.HTMLPrintCallbackNative footer_print, IntPtr user_data);

		/// <summary>
		/// Both callbacks are wrapped with this widget as owner. The context goes by its Handle, so
		/// a null print_context throws before any native call.
		/// </summary>
		public void PrintWithHeaderFooter (Gnome.PrintContext print_context, double header_height, double footer_height, HTMLPrintCallback header_print, HTMLPrintCallback footer_print)
		{
			GtkSharp.HTMLPrintCallbackWrapper header_print_wrapper = new GtkSharp.HTMLPrintCallbackWrapper (header_print, this);
			GtkSharp.HTMLPrintCallbackWrapper footer_print_wrapper = new GtkSharp.HTMLPrintCallbackWrapper (footer_print, this);
			gtk_html_print_with_header_footer (Handle, print_context.Handle, header_height, footer_height, header_print_wrapper.NativeDelegate, footer_print_wrapper.NativeDelegate, IntPtr.Zero);
		}

		/// <summary>
		/// Uses plain EventArgs because the signal carries nothing beyond the widget.
		/// </summary>
		[GLib.Signal ("load_done")]
		public event EventHandler LoadDone {
			add {
				AddSignalHandler ("load_done", value, typeof (GtkSharp.voidObjectSignal), typeof (EventArgs));
			}
			remove {
				RemoveSignalHandler ("load_done", value);
			}
		}

		[GLib.Signal ("link_clicked")]
		public event LinkClickedHandler LinkClicked {
			add {
				// The marshaller's string parameter becomes LinkClickedArgs.Url.
				AddSignalHandler ("link_clicked", value, typeof (GtkSharp.voidObjectstringSignal), typeof (LinkClickedArgs));
			}
			remove {
				RemoveSignalHandler ("link_clicked", value);
			}
		}

		[GLib.Signal ("url_requested")]
		public event UrlRequestedHandler UrlRequested {
			add {
				// The URL and a native stream pointer arrive together; the args wrap the pointer
				// as an HTMLStream, which is null for a zero pointer.
				AddSignalHandler ("url_requested", value, typeof (GtkSharp.voidObjectstringHTMLStreamSignal), typeof (UrlRequestedArgs));
			}
			remove {
				RemoveSignalHandler ("url_requested", value);
			}
		}

		[GLib.Signal ("redirect")]
		public event RedirectHandler Redirect {
			add {
				// A URL and an int delay, read in that order by RedirectArgs.
				AddSignalHandler ("redirect", value, typeof (GtkSharp.voidObjectstringintSignal), typeof (RedirectArgs));
			}
			remove {
				RemoveSignalHandler ("redirect", value);
			}
		}

		[GLib.Signal ("submit")]
		public event SubmitHandler Submit {
			add {
				// Three strings, read in order by SubmitArgs as method, URL and encoding.
				AddSignalHandler ("submit", value, typeof (GtkSharp.voidObjectstringstringstringSignal), typeof (SubmitArgs));
			}
			remove {
				RemoveSignalHandler ("submit", value);
			}
		}

		[GLib.Signal ("object_requested")]
		public event ObjectRequestedHandler ObjectRequested {
			add {
				// A bool-returning signal; handlers answer by setting RetVal on the args.
				AddSignalHandler ("object_requested", value, typeof (GtkSharp.boolObjectObjectSignal), typeof (ObjectRequestedArgs));
			}
			remove {
				RemoveSignalHandler ("object_requested", value);
			}
		}

		[GLib.Signal ("current_paragraph_style_changed")]
		public event CurrentParagraphStyleChangedHandler CurrentParagraphStyleChanged {
			add {
				AddSignalHandler ("current_paragraph_style_changed", value, typeof (GtkSharp.voidObjectHTMLParagraphStyleSignal), typeof (CurrentParagraphStyleChangedArgs));
			}
			remove {
				RemoveSignalHandler ("current_paragraph_style_changed", value);
			}
		}

		[GLib.Signal ("current_paragraph_alignment_changed")]
		public event CurrentParagraphAlignmentChangedHandler CurrentParagraphAlignmentChanged {
			add {
				AddSignalHandler ("current_paragraph_alignment_changed", value, typeof (GtkSharp.voidObjectHTMLParagraphAlignmentSignal), typeof (CurrentParagraphAlignmentChangedArgs));
			}
			remove {
				RemoveSignalHandler ("current_paragraph_alignment_changed", value);
			}
		}

		[GLib.Signal ("current_paragraph_indentation_changed")]
		public event CurrentParagraphIndentationChangedHandler CurrentParagraphIndentationChanged {
			add {
				// The indentation is unsigned, so handlers receive a uint.
				AddSignalHandler ("current_paragraph_indentation_changed", value, typeof (GtkSharp.voidObjectuintSignal), typeof (CurrentParagraphIndentationChangedArgs));
			}
			remove {
				RemoveSignalHandler ("current_paragraph_indentation_changed", value);
			}
		}

		[GLib.Signal ("insertion_font_style_changed")]
		public event InsertionFontStyleChangedHandler InsertionFontStyleChanged {
			add {
				AddSignalHandler ("insertion_font_style_changed", value, typeof (GtkSharp.voidObjectHTMLFontStyleSignal), typeof (InsertionFontStyleChangedArgs));
			}
			remove {
				RemoveSignalHandler ("insertion_font_style_changed", value);
			}
		}

		[GLib.Signal ("insertion_color_changed")]
		public event InsertionColorChangedHandler InsertionColorChanged {
			add {
				AddSignalHandler ("insertion_color_changed", value, typeof (GtkSharp.voidObjectColorSignal), typeof (InsertionColorChangedArgs));
			}
			remove {
				RemoveSignalHandler ("insertion_color_changed", value);
			}
		}

		[GLib.Signal ("scroll")]
		public event ScrollHandler Scroll {
			add {
				// Orientation, scroll type and a float position, in that order.
				AddSignalHandler ("scroll", value, typeof (GtkSharp.voidObjectOrientationScrollTypefloatSignal), typeof (ScrollArgs));
			}
			remove {
				RemoveSignalHandler ("scroll", value);
			}
		}

		[GLib.Signal ("cursor_move")]
		public event CursorMoveHandler CursorMove {
			add {
				AddSignalHandler ("cursor_move", value, typeof (GtkSharp.voidObjectDirectionTypeHTMLCursorSkipTypeSignal), typeof (CursorMoveArgs));
			}
			remove {
				RemoveSignalHandler ("cursor_move", value);
			}
		}

		[GLib.Signal ("command")]
		public event CommandHandler Command {
			add {
				// A bool-returning signal; the value a handler puts in RetVal becomes the
				// emission's result.
				AddSignalHandler ("command", value, typeof (GtkSharp.boolObjectHTMLCommandTypeSignal), typeof (CommandArgs));
			}
			remove {
				RemoveSignalHandler ("command", value);
			}
		}

		// The first handler of a kind connects the signal's marshaller, after the default
		// handler unless it is [GLib.ConnectBefore]; later ones join it.
		void AddSignalHandler (string name, Delegate handler, Type marshaller, Type argstype)
		{
			// The attribute must sit on the handler's own method, since it is checked without
			// inheritance. Its presence decides which phase's table and list are used.
			bool before = handler.Method.IsDefined (typeof (GLib.ConnectBeforeAttribute), false);
			Hashtable signals = before ? BeforeSignals : AfterSignals;
			EventHandlerList handlers = before ? BeforeHandlers : AfterHandlers;
			// No handler in this phase yet means no marshaller exists, so one is created with the
			// first handler and the phase's connect flag. Later handlers join that marshaller, so
			// the native signal is connected once per phase.
			if (handlers [name] == null)
				signals [name] = Activator.CreateInstance (marshaller, this, name, handler, argstype, before ? 0 : (int) GLib.ConnectFlags.After);
			else
				((GLib.SignalCallback) signals [name]).AddDelegate (handler);
			// Recorded after the null check above; done earlier, the check would never see the
			// first handler.
			handlers.AddHandler (name, handler);
		}

		// Removing the last handler of a kind disposes its marshaller, which disconnects it.
		void RemoveSignalHandler (string name, Delegate handler)
		{
			bool before = handler.Method.IsDefined (typeof (GLib.ConnectBeforeAttribute), false);
			Hashtable signals = before ? BeforeSignals : AfterSignals;
			EventHandlerList handlers = before ? BeforeHandlers : AfterHandlers;
			// Fetched before the list changes. The 'as' cast yields null when this phase was never
			// connected for the name.
			GLib.SignalCallback signal = signals [name] as GLib.SignalCallback;
			// Removed first so that the emptiness test below counts only the handlers that remain.
			handlers.RemoveHandler (name, handler);
			// A handler never added, or a phase with no connection, ends here after the list
			// removal.
			if (signal == null)
				return;
			signal.RemoveDelegate (handler);
			// Dropping the table entry when the last handler goes makes the next add create a
			// fresh marshaller instead of reusing a disposed one.
			if (handlers [name] == null) {
				signals.Remove (name);
				signal.Dispose ();
			}
		}
	}
}
