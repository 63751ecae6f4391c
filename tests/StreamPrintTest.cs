/*
 * Checks that a stream built on application functions passes every write with its UTF-8 byte
 * count, answers Types and reports the close status. Also checks that header and footer print
 * callbacks receive the widget, the context and their band rectangles.
 */
using System;
using System.Collections;
using Gtk;
using NUnit.Framework;

[TestFixture]
public class StreamPrintTest {

	[Test]
	public void CustomStreamCallsTheApplicationsFunctions ()
	{
		ArrayList got = new ArrayList ();
		HTML html = new HTML ();
		HTMLStream stream = new HTMLStream (html,
			delegate (HTMLStream s) { return "text/html; charset=utf-8"; },
			delegate (HTMLStream s, string buffer, ulong size) { got.Add (buffer); got.Add (size); },
			delegate (HTMLStream s, HTMLStreamStatus status) { got.Add (status); });

		stream.Write ("<p>");
		// Five characters, but the two-byte character makes the recorded size 6, while "<p>" above
		// gives 3.
		stream.Write ("na\u00efve");
		Assert.AreEqual ("text/html; charset=utf-8", stream.Types);
		stream.Close (HTMLStreamStatus.Error);
		Assert.AreEqual (new object [] { "<p>", 3ul, "na\u00efve", 6ul, HTMLStreamStatus.Error }, got.ToArray ());
	}

	ArrayList bands = new ArrayList ();

	/// <summary>
	/// Each band appends its name, widget, context and rectangle, so one flat list records both
	/// calls in order.
	/// </summary>
	HTMLPrintCallback Band (string name)
	{
		return delegate (HTML html, Gnome.PrintContext context, double x, double y, double width, double height) {
			bands.AddRange (new object [] { name, html, context, new double [] { x, y, width, height } });
		};
	}

	[Test]
	public void HeaderAndFooterBandsAtTopAndFootOfThePage ()
	{
		HTML html = new HTML ();
		Gnome.PrintContext context = new Gnome.PrintContext ();
		// A header of 30 and a footer of 20 give bands of those heights, with the footer starting
		// at 842 minus 20, which is 822.
		html.PrintWithHeaderFooter (context, 30, 20, Band ("header"), Band ("footer"));
		// A4 in points, y from the page's top
		Assert.AreEqual (new object [] {
			"header", html, context, new double [] { 0, 0, 595, 30 },
			"footer", html, context, new double [] { 0, 842 - 20, 595, 20 } }, bands.ToArray ());
	}
}
