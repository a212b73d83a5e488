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



		StreamWriter sr = fileInfo.AppendText();
		sr.WriteLine (dataText);
		sr.Flush ();
		sr.Close ();

		
	}


	// Text　読込
	public string ReadText( string _text){

		string str = string.Empty;

		// _text is joined directly to dataPath, so it needs its own leading separator.
		FileInfo fi = new FileInfo(Application.dataPath + _text);

		StreamReader sr = new StreamReader(fi.OpenRead());
		
		while (sr.Peek() != -1) {
			// ReadLine drops line breaks, so the lines come back joined into one string.
			str += sr.ReadLine();
		}
		
		sr.Close();

		return str;
	}

}
