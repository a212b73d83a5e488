using UnityEngine;

public class CsvManager : SingletonMonoBehaviour<CsvManager> {

	/// <summary>
	/// Reads a CSV text resource into [row, column]; row 0 is the title row. No quoting; short rows
	/// are filled with "". The empty line after the final line break stays as the last row.
	/// </summary>
	public string[,] getCsv2Array(string path) {
		SingletonMonoBehaviour<OtherManager>.Instance.resourceLoadCheck(path);
		TextAsset csv = Resources.Load(path) as TextAsset;
		string[] lines = csv.text.Replace("\r", string.Empty).Split('\n');

		int columns = 0;
		foreach (string line in lines) {
			columns = Mathf.Max(columns, line.Split(',').Length);
		}

		string[,] table = new string[lines.Length, columns];
		for (int i = 0; i < lines.Length; i++) {
			string[] cells = lines[i].Split(',');
			for (int j = 0; j < columns; j++) {
				table[i, j] = j < cells.Length ? cells[j] : string.Empty;
			}
		}
		return table;
	}

	//タイトル行の見出しで列を探し、その行の値を返す
	public string arraySerchStrkeyIndex(string[,] table, int titleRow, int row, string columnTitle) {
		for (int j = 0; j <= table.GetUpperBound(1); j++) {
			if (table[titleRow, j] == columnTitle) {
				return table[row, j];
			}
		}
		return string.Empty;
	}

	// The row whose cell in the column equals idText; 0 (the title row) when there is none.
	public int Id2Row(string[,] table, int column, string idText) {
		for (int i = 0; i <= table.GetUpperBound(0); i++) {
			if (table[i, column] == idText) {
				return i;
			}
		}
		return 0;
	}

	//IDの行（列0）の値
	public string Id2Value(string[,] table, string idText, int column) {
		return table[Id2Row(table, 0, idText), column];
	}
}
