using System;
using System.IO;

/// <summary>
/// Reads a catalogue table (src/Database/*.csv, copied beside the program) into rows of cells.
/// A relative path is taken from the program's base directory. The cells hold no separator and
/// no quotes, so a row is split on the separator alone.
/// </summary>
public class _Database : MyBehaviour {

	public static _Split _split = new _Split();
	public class _Split {
		public readonly char csv = ',';
	}

	/// <summary>
	/// Fills Db with the rows that follow the Head_Line head lines, one string[] per row. Every row
	/// is as wide as the widest head line, so cells left off the end of a row read as empty. Blank
	/// lines are skipped.
	/// </summary>
	public static void Read(ref string[][] Db, string Path_, int Head_Line, char Split) {

		if (!Path.IsPathRooted(Path_))	Path_ = Path.Combine(AppContext.BaseDirectory, Path_);

		string[] lines = File.ReadAllText(Path_).Replace(str_Newline_Txt, str_Newline).Split(str_Newline[0]);

		int width = 0;
		int line = 0;
		int row = 0;

		Db = new string[lines.Length][];

		for (int i = 0; i < lines.Length; i++) {

			if (lines[i].Length == 0)	continue;

			string[] cells = lines[i].Split(Split);

			line++;

			if (line <= Head_Line) {

				if (cells.Length > width)	Set(ref width, cells.Length);

				continue;
			}

			if (cells.Length < width) {

				int length = cells.Length;

				Array.Resize(ref cells, width);

				for (int c = length; c < width; c++)	cells[c] = string.Empty;
			}

			Db[row] = cells;
			row++;
		}

		Array.Resize(ref Db, row);
	}
}
