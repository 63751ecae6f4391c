/*
 * Paragraph alignments, passed as an int by the alignment-changed signal.
 */
namespace Gtk {

	public enum HTMLParagraphAlignment {

		Left,
		Right,
		Center,
	}
}
