/*
 * Paragraph styles numbered from zero, passed as an int by the style-changed signal.
 */
namespace Gtk {

	public enum HTMLParagraphStyle {

		Normal,
		H1,
		H2,
		H3,
		H4,
		H5,
		H6,
		Address,
		Pre,
		Itemdotted,
		Itemroman,
		Itemdigit,
		Itemalpha,
	}
}
