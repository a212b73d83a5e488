/*
 * An empty singleton manager: it declares no members of its own.
 */
using UnityEngine;

public class BgManager : SingletonMonoBehaviour<BgManager> {
}
