/*
 * Component that only stores a GameObject in RootObject; Spawn points it at the enemy's own body.
 */
using UnityEngine;

public class Hit_Body : MonoBehaviour {
	public GameObject RootObject;
}
