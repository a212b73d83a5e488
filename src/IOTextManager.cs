using UnityEngine;
using System.IO;

// IOTextManager   IO_TextFile Manager

public class IOTextManager : SingletonMonoBehaviour<IOTextManager> {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// newfile true deletes the file first, so the text starts a fresh file; false appends.
	/// WriteLine adds a line break.
	/// </summary>
	public void WriteText_utf8(string dataPath, string dataText , bool newfile) {

		FileInfo fileInfo = new FileInfo (dataPath);

		if (newfile) {
						fileInfo.Delete ();
				}



		StreamWriter sw = fileInfo.AppendText();
		sw.WriteLine (dataText);
		sw.Flush ();
		sw.Close ();

		
	}


	// Text　読込
	public string ReadText( string relativePath){

		string str = string.Empty;

		// relativePath is joined directly to dataPath, so it needs its own leading separator.
		FileInfo fi = new FileInfo(Application.dataPath + relativePath);

		StreamReader sr = new StreamReader(fi.OpenRead());
		
		while (sr.Peek() != -1) {
			// ReadLine drops line breaks, so the lines come back joined into one string.
			str += sr.ReadLine();
		}
		
		sr.Close();

		return str;
	}

}
