// Puts an HTML widget in a window, loads a small document in two writes and saves it back.
using System;
using Gtk;

class LoadAndSave {

	static void Main ()
	{
		Application.Init ();
		Window window = new Window ("HTML");
		HTML html = new HTML ();
		window.Add (html);
		window.ShowAll ();

		html.LoadDone += delegate { Console.WriteLine ("LoadDone"); };
		HTMLStream stream = html.Begin ();
		stream.Write ("<html><body><h1>Hello</h1>");
		stream.Write ("<p>from GTK#</p></body></html>");
		stream.Close (HTMLStreamStatus.Ok);

		bool saved = html.Save (delegate (IntPtr engine, string data) {
			Console.WriteLine ("Saved: " + data);
			return true;
		});
		Console.WriteLine ("Save returned " + saved);
	}
}
