/*
 * Exposes four signal arguments by position: a pixmap, a graphics context, then two ints, with
 * each property's suffix two above its slot index.
 */
namespace Gtk {

	using System;

	public class DrawGdkArgs : GLib.SignalArgs {
		public DrawGdkArgs() {
		}

		public Gdk.Pixmap Arg2{
			get {
				return (Gdk.Pixmap) Args [0];
			}
		}

		public Gdk.GC Arg3{
			get {
				return (Gdk.GC) Args [1];
			}
		}

		public int Arg4{
			get {
				return (int) Args [2];
			}
		}

		public int Arg5{
			get {
				return (int) Args [3];
			}
		}
	}
}
