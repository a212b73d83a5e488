/*
 * While visibleMemory is set, each GUI pass draws the managed heap size in KB and mmDebugStr in a
 * 640x100 design band scaled to the screen.
 */
using UnityEngine;
using System;

// デバッグ用のメモリ表示
public class MemoryManager : SingletonMonoBehaviour<MemoryManager> {

	public bool visibleMemory;
	// 0 (top) or 1036 (bottom) in 1136-high pixels
	public int rectTop;
	public string mmDebugStr = string.Empty;

	void OnGUI() {
		if (!visibleMemory) {
			return;
		}
		GUI.Label(SingletonMonoBehaviour<OtherManager>.Instance.rectifyRectScale(new Rect(0, rectTop, 640, 100)), "Memory: " + GC.GetTotalMemory(false) / 1024 + " KB\n" + mmDebugStr);
	}
}
