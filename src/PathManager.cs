/*
 * An empty singleton manager; all it has comes from its base.
 */
using UnityEngine;

public class PathManager : SingletonMonoBehaviour<PathManager> {
}
