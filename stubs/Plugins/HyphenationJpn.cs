// Stand-in for the HyphenationJpn plug-in: GetText puts the text into the UI Text on its object.
// Fitting the lines to the width is drawing, which is not rebuilt.
using UnityEngine;
using UnityEngine.UI;

public class HyphenationJpn : MonoBehaviour
{
	public void GetText(string text)
	{
		GetComponent<Text>().text = text;
	}
}
