/*
 * A hit from a "sphere" latches activeBut, and from then on each frame writes true into level's
 * buttonCheck at butNum.
 */
using UnityEngine;

public class buttons : MonoBehaviour {
	public bool activeBut;
	public int butNum;
	public GameObject level;


	void Awake(){
		activeBut = false;
	}

	
	void Update () {
		if (activeBut == true) {
			level.GetComponent<buttonControl>().buttonCheck[butNum]=true;
		}
	}
	void OnCollisionEnter(Collision hit ){
		if(hit.collider.gameObject.tag== "sphere"){
			activeBut = true;
		}
	}
}
