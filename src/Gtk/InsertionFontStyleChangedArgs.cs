/*
 * Casts the first signal argument to HTMLFontStyle, so size and style bits arrive together.
 */
namespace Gtk {
	public class InsertionFontStyleChangedArgs : GLib.SignalArgs {
		public InsertionFontStyleChangedArgs() {
		}

		public HTMLFontStyle Style{
			get {
				return (HTMLFontStyle) Args [0];
			}
		}
	}
}
