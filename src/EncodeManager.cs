using UnityEngine;
using System.Text;

public class EncodeManager : SingletonMonoBehaviour<EncodeManager> {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		/// <summary>
		/// Gets bytes with Shift_JIS, converts them from Shift_JIS to UTF-8 and reads them back.
		/// </summary>
		public string Jis_Utf ( string str ){

				//エンコーディング情報を取得します。これら
				//をもとに変換を行っていきます。
				//今回は、ASCII、Shift-JIS から UTF8 に変換
				//する場合を例とします。
				Encoding sourceASCII = Encoding.ASCII;
				Encoding destUTF8 = Encoding.GetEncoding("UTF-8");
				Encoding sourceSJIS = Encoding.GetEncoding("Shift_JIS");


				//変換したい文字列をバイト値に変換。
				//読み込み元であるソースのエンコードで「文字列」を
				//「バイト値」にします。
				byte[] tmpBytes = sourceSJIS.GetBytes(str);
					

					
				//ここで実際に変換を行います。 
				//（読み込み元ソースのEncoding、書き出し先の
				//Encoding、読み込み元バイト値）を引数に与えて
				//Encodingを変換します。
				byte[] destBytes 
					= Encoding.Convert(sourceSJIS, destUTF8, tmpBytes);


				//変換し終わったバイト値から文字列を取得します。 
				return destUTF8.GetString(destBytes);
					
			//以上です。 
		}


			/// <summary>
			/// Gets bytes with UTF-8 and converts them to destEnc.
			/// </summary>
			static private string ConvertEncoding(string src, Encoding destEnc)
			{
				byte[] bytes = Encoding.UTF8.GetBytes(src);
				byte[] destBytes = Encoding.Convert(Encoding.UTF8, destEnc, bytes);
				return destEnc.GetString(destBytes);
			}
	
	
	
}
