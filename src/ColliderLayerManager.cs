/*
 * A singleton manager that adds no members to its base class.
 */
using UnityEngine;

public class ColliderLayerManager : SingletonMonoBehaviour<ColliderLayerManager> {
}
