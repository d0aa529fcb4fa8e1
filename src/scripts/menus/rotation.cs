/*
 * Spins this object each frame by rot times speed per second.
 */
using UnityEngine;

public class rotation : MonoBehaviour {
	public Vector3 rot;
	public float speed;
	
	void Start () {
	
	}
	
	void Update () {
		transform.Rotate(rot * speed * Time.deltaTime);
	}
}
