/*
 * Checks each event of HTML and HTMLEmbedded by emitting the native signal and comparing what
 * handlers receive with what was emitted. A fresh widget for each test keeps handlers from one
 * test out of the next. Bool-returning signals go through EmitBool so that the handlers' RetVal
 * comes back. The last test checks that ConnectBefore handlers run first and that removed handlers
 * stop running.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Gtk;
using NUnit.Framework;

// The stand-in emits none of these signals by itself: each test emits the native signal
// on the object, as the real widget would.
[TestFixture]
public class SignalTest {

	/// <summary>
	/// Replaced before each test by NewWidget.
	/// </summary>
	HTML html;

	[DllImport ("libgobject-2.0.so.0")]
	static extern uint g_signal_lookup (string name, IntPtr itype);

	[DllImport ("libgobject-2.0.so.0")]
	static extern void g_signal_emitv (GLib.Value [] instance_and_params, uint signal_id, uint detail, ref GLib.Value return_value);

	// GLib.Signal.Emit gives back null for a bool signal here, so these are emitted with a
	// return value of the signal's type.
	bool EmitBool (string name, GLib.Value arg)
	{
		GLib.Value result = new GLib.Value (GLib.GType.Boolean);
		// The instance comes first in the value array, then the single argument. The id is looked
		// up on HTML's type, so this helper serves only signals HTML defines.
		g_signal_emitv (new GLib.Value [] { new GLib.Value (html), arg }, g_signal_lookup (name, HTML.GType.Val), 0, ref result);
		// False when no handler set RetVal, as the Undo emit shows.
		return (bool) result;
	}

	[SetUp]
	public void NewWidget ()
	{
		html = new HTML ();
	}

	[Test]
	public void EditingEventsDeliverEmittedValues ()
	{
		ArrayList got = new ArrayList ();
		// Each handler adds its typed value, so the final list checks both call order and the
		// conversion back from the emitted ints.
		html.CurrentParagraphStyleChanged += delegate (object o, CurrentParagraphStyleChangedArgs a) { got.Add (a.NewStyle); };
		html.CurrentParagraphAlignmentChanged += delegate (object o, CurrentParagraphAlignmentChangedArgs a) { got.Add (a.NewAlignment); };
		html.CurrentParagraphIndentationChanged += delegate (object o, CurrentParagraphIndentationChangedArgs a) { got.Add (a.NewIndentation); };
		html.InsertionFontStyleChanged += delegate (object o, InsertionFontStyleChangedArgs a) { got.Add (a.Style); };
		html.InsertionColorChanged += delegate (object o, InsertionColorChangedArgs a) { got.Add (a.Color); };

		GLib.Signal.Emit (html, "current_paragraph_style_changed", (int) HTMLParagraphStyle.Itemroman);
		GLib.Signal.Emit (html, "current_paragraph_alignment_changed", (int) HTMLParagraphAlignment.Center);
		// Emitted as int 3 but expected as 3u, because the indentation argument is unsigned.
		GLib.Signal.Emit (html, "current_paragraph_indentation_changed", 3);
		// Bold is 8 and Size5 is 5, so 13 is emitted and must come back as the same flag pair.
		GLib.Signal.Emit (html, "insertion_font_style_changed", (int) (HTMLFontStyle.Bold | HTMLFontStyle.Size5));
		Gdk.Color color = new Gdk.Color (0x12, 0x34, 0x56);
		// The color is passed as a native struct copy, which is freed once Emit returns and the
		// handler has read it.
		IntPtr native_color = GLib.Marshaller.StructureToPtrAlloc (color);
		GLib.Signal.Emit (html, "insertion_color_changed", native_color);
		GLib.Marshaller.Free (native_color);

		// The color compares by value, so a struct read back from native memory equals the one
		// built above.
		Assert.AreEqual (new object [] { HTMLParagraphStyle.Itemroman, HTMLParagraphAlignment.Center, 3u,
			HTMLFontStyle.Bold | HTMLFontStyle.Size5, color }, got.ToArray ());
	}

	[Test]
	public void KeyEventsDeliverValuesAndCommandResult ()
	{
		CursorMoveArgs move = null;
		ScrollArgs scroll = null;
		ArrayList commands = new ArrayList ();
		html.CursorMove += delegate (object o, CursorMoveArgs a) { move = a; };
		html.Scroll += delegate (object o, ScrollArgs a) { scroll = a; };
		// Only Paste sets RetVal, so the two command emits below should return true and then
		// false.
		html.Command += delegate (object o, CommandArgs a) {
			commands.Add (a.ComType);
			if (a.ComType == HTMLCommandType.Paste)
				a.RetVal = true;
		};

		// The direction goes as an enum and the skip as an int; the args return both as their
		// enums.
		GLib.Signal.Emit (html, "cursor_move", DirectionType.Down, (int) HTMLCursorSkipType.Word);
		Assert.AreEqual (DirectionType.Down, move.DirType);
		Assert.AreEqual (HTMLCursorSkipType.Word, move.Skip);

		GLib.Signal.Emit (html, "scroll", Orientation.Vertical, ScrollType.PageForward, 0.75f);
		Assert.AreEqual (Orientation.Vertical, scroll.Orientation);
		Assert.AreEqual (ScrollType.PageForward, scroll.ScrollType);
		// 0.75 is exact in binary, so the float comes back equal with no tolerance.
		Assert.AreEqual (0.75f, scroll.Position);

		// The Paste emit must return true because its handler set RetVal, and Undo false because
		// its handler left RetVal unset.
		Assert.IsTrue (EmitBool ("command", new GLib.Value ((int) HTMLCommandType.Paste)));
		Assert.IsFalse (EmitBool ("command", new GLib.Value ((int) HTMLCommandType.Undo)));
		Assert.AreEqual (new object [] { HTMLCommandType.Paste, HTMLCommandType.Undo }, commands.ToArray ());
	}

	[Test]
	public void NavigationEventsDeliverValues ()
	{
		ArrayList got = new ArrayList ();
		html.LinkClicked += delegate (object o, LinkClickedArgs a) { got.Add (a.Url); };
		// The delay is boxed as int 5, matching the int 5 in the expected list.
		html.Redirect += delegate (object o, RedirectArgs a) { got.Add (a.Url); got.Add (a.Delay); };
		html.Submit += delegate (object o, SubmitArgs a) { got.Add (a.Method); got.Add (a.Url); got.Add (a.Encoding); };

		GLib.Signal.Emit (html, "link_clicked", "next.html");
		GLib.Signal.Emit (html, "redirect", "moved.html", 5);
		GLib.Signal.Emit (html, "submit", "POST", "form.cgi", "name=caf\u00e9");
		Assert.AreEqual (new object [] { "next.html", "moved.html", 5, "POST", "form.cgi", "name=caf\u00e9" }, got.ToArray ());
	}

	[Test]
	public void UrlRequestedHandsStreamForThePage ()
	{
		string url = null;
		HTMLStream handle = null;
		// Writes and closes the stream only when one is passed; the handle field keeps whatever
		// the last emit gave.
		html.UrlRequested += delegate (object o, UrlRequestedArgs a) {
			url = a.Url;
			handle = a.Handle;
			if (handle != null) {
				handle.Write ("<p>page</p>");
				handle.Close (HTMLStreamStatus.Ok);
			}
		};

		// A stream from Begin is emitted by its handle. Content written inside the handler is what
		// Save returns afterwards.
		GLib.Signal.Emit (html, "url_requested", "page.html", html.Begin ().Handle);
		Assert.AreEqual ("page.html", url);
		string saved = null;
		html.Save (delegate (IntPtr engine, string data) { saved = data; return true; });
		Assert.AreEqual ("<p>page</p>", saved);

		// A zero pointer must give a null stream, so the handler writes nothing and handle becomes
		// null.
		GLib.Signal.Emit (html, "url_requested", "none.html", IntPtr.Zero);
		Assert.AreEqual ("none.html", url);
		Assert.IsNull (handle);
	}

	[Test]
	public void EmbeddedObjectEventsDeliverValues ()
	{
		HTMLEmbedded embedded = new HTMLEmbedded ("clsid", "name", "type", "data", 10, 20);
		html.ObjectRequested += delegate (object o, ObjectRequestedArgs a) {
			// True only for the same wrapper, which shows the native pointer maps back to the
			// existing managed object.
			a.RetVal = a.Arg2 == embedded;
		};
		Assert.IsTrue (EmitBool ("object_requested", new GLib.Value (embedded)));

		DrawGdkArgs gdk = null;
		DrawPrintArgs print = null;
		embedded.DrawGdk += delegate (object o, DrawGdkArgs a) { gdk = a; };
		embedded.DrawPrint += delegate (object o, DrawPrintArgs a) { print = a; };
		// A 4 by 4 pixmap serves as the drawable; AreSame below checks that the args return these
		// wrappers, not new ones.
		Gdk.Pixmap pixmap = new Gdk.Pixmap (Gdk.Global.DefaultRootWindow, 4, 4);
		Gdk.GC gc = new Gdk.GC (pixmap);
		GLib.Signal.Emit (embedded, "draw_gdk", pixmap.Handle, gc.Handle, 7, 8);
		Assert.AreSame (pixmap, gdk.Arg2);
		Assert.AreSame (gc, gdk.Arg3);
		Assert.AreEqual (7, gdk.Arg4);
		Assert.AreEqual (8, gdk.Arg5);

		Gnome.PrintContext context = new Gnome.PrintContext ();
		// Emitted by handle, the context must come back as the same managed PrintContext.
		GLib.Signal.Emit (embedded, "draw_print", context.Handle);
		Assert.AreSame (context, print.Arg2);
	}

	/// <summary>
	/// Shared by the three handlers below and cleared between the emits of the last test.
	/// </summary>
	ArrayList order = new ArrayList ();

	void Plain (object o, LinkClickedArgs a) { order.Add ("plain"); }
	void Later (object o, LinkClickedArgs a) { order.Add ("later"); }
	/// <summary>
	/// The only handler marked to connect before the default handler.
	/// </summary>
	[GLib.ConnectBefore]
	void Before (object o, LinkClickedArgs a) { order.Add ("before"); }

	[Test]
	public void BeforeHandlersRunFirstAndRemovedOnesNoMore ()
	{
		// Added in the order plain, before, later but expected as before, plain, later, because
		// the before phase runs first and the after phase keeps add order.
		html.LinkClicked += Plain;
		html.LinkClicked += Before;
		html.LinkClicked += Later;
		GLib.Signal.Emit (html, "link_clicked", "a");
		Assert.AreEqual (new object [] { "before", "plain", "later" }, order.ToArray ());

		// Removing Before empties the before phase; Later keeps the after-phase connection alive.
		html.LinkClicked -= Plain;
		html.LinkClicked -= Before;
		order.Clear ();
		GLib.Signal.Emit (html, "link_clicked", "b");
		Assert.AreEqual (new object [] { "later" }, order.ToArray ());

		// The last after-phase handler goes, so the next emit reaches no managed handler.
		html.LinkClicked -= Later;
		order.Clear ();
		GLib.Signal.Emit (html, "link_clicked", "c");
		Assert.IsEmpty (order);
	}
}
