/*
 * The low three bits hold a size from 1 to 7, and each style above them is a separate bit.
 */
namespace Gtk {

	using System;

	[Flags]
	public enum HTMLFontStyle {

		Default = 0,
		Size1 = 1,
		Size2 = 2,
		Size3 = 3,
		Size4 = 4,
		Size5 = 5,
		Size6 = 6,
		Size7 = 7,
		SizeMask = 0x7,
		Bold = 1 << 3,
		Italic = 1 << 4,
		Underline = 1 << 5,
		Strikeout = 1 << 6,
		Fixed = 1 << 7,
		Subscript = 1 << 8,
		Superscript = 1 << 9,
	}
}
