/*
 * Makes the object drift up, grow and fade its material alpha by 0.4 per second, destroying it at
 * zero; from alpha 1 that takes about 2.5 seconds.
 */
using UnityEngine;

public class scoreUp : MonoBehaviour {

	void Update () {
		transform.Translate (Vector3.up * Time.deltaTime * 0.5f);
		transform.localScale += new Vector3 (0.5f, 0.5f, transform.localScale.z) * Time.deltaTime * 0.4f;
		GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r,GetComponent<Renderer>().material.color.g,GetComponent<Renderer>().material.color.b,GetComponent<Renderer>().material.color.a - (Time.deltaTime * 0.4f));

		if (GetComponent<Renderer>().material.color.a <= 0)Destroy (gameObject);
	}
}
