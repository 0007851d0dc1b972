using UnityEngine;

public class ParticleFix : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Moves this particle renderer onto the "ParticleLayer" sorting layer so it draws in that
		// layer's order.
		GetComponent<ParticleRenderer> ().GetComponent<Renderer> ().sortingLayerName = "ParticleLayer";
	}
}
