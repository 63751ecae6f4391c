/*
 * Checks that two stream writes fire LoadDone once and that Save then returns their joined text.
 * Also checks that a receiver returning false makes Save fail. Application.Init runs once before
 * every test in the assembly.
 */
using System;
using Gtk;
using NUnit.Framework;

[SetUpFixture]
public class GtkSetUp {

	[SetUp]
	public void Init ()
	{
		Application.Init ();
	}
}

[TestFixture]
public class LoadSaveTest {

	[Test]
	public void TwoWritesLoadOnceAndSaveJoined ()
	{
		HTML html = new HTML ();
		int loads = 0;
		html.LoadDone += delegate { loads++; };
		HTMLStream stream = html.Begin ();
		// A non-ASCII character checks that the byte counts and the saved text survive the round
		// trip.
		stream.Write ("<p>caf\u00e9</p>");
		stream.Write ("<p>two</p>");
		stream.Close (HTMLStreamStatus.Ok);
		Assert.AreEqual (1, loads);

		string saved = null;
		Assert.IsTrue (html.Save (delegate (IntPtr engine, string data) { saved = data; return true; }));
		Assert.AreEqual ("<p>caf\u00e9</p><p>two</p>", saved);
	}

	[Test]
	public void RefusingReceiverFailsSave ()
	{
		HTML html = new HTML ();
		Assert.IsFalse (html.Save (delegate { return false; }));
	}
}
