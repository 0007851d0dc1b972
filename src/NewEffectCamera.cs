using UnityEngine;

/// <summary>
/// Holds a reference to actionBullet; Start and Update do nothing.
/// </summary>
public class NewEffectCamera : MonoBehaviour {
	public GameObject actionBullet;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
