/*
 * Scores a level segment when the Player enters it, then removes it once far behind. The first
 * entry with balls left adds 5 score and one level, and every entry sets dest.
 */
using UnityEngine;

public class levelDestroy : MonoBehaviour {
	public float destroyTime;
	public bool dest;
	public GameObject playerr;
	public bool levelAdd;
	public float playerDistance;

	void Start(){
		playerr = GameObject.Find("_Camera");
	}
	void Update () {
	if(dest==true){
		destroyTime-=Time.deltaTime;
	    }
		if(dest==true  &&  playerr.GetComponent<main>().ballNum>0 &&  playerr.GetComponent<main>().gamePaused==false){
			playerDistance=Vector3.Distance (transform.position, playerr.transform.position);
			// Once dest is set, the segment is destroyed at 60 or more units from the camera, but
			// only while balls remain and the game is unpaused.
			if(playerDistance>=60){

				Destroy(this.gameObject);
				}
		}
	}	

    void OnTriggerEnter(Collider hit){
		if(hit.gameObject.tag == "Player"){
			playerr.GetComponent<main>().levelCreate=true;

			if(dest==false && playerr.GetComponent<main>().ballNum>0){
			hit.gameObject.GetComponent<main>().scoreNum+=5;
			if(levelAdd==false){
					levelAdd=true;
				playerr.GetComponent<main>().playerLevelNum+=1;
					}	
			}
			dest=true;
		}
	}
}
