/*
 * Handles camera collisions. A "cube" or "door" hit costs 10 balls, plays hitcam, sets the blood
 * overlay to full alpha and starts a shake lasting crashTime2 seconds. While crashTime is
 * positive, crash() jitters the position and field of view around camNormal. Afterwards the camera
 * eases back and the overlay fades.
 */
using UnityEngine;


public class circleTrigger : MonoBehaviour {
	public bool aa;
	public GameObject player;
	public AudioClip hitcam;
	public float crashTime;
	public float crashTime2;
	public Vector3 camPos;
	private float camCrasha;
	private float camCrashb;
	public Animator camanimator;
	public Vector3 camNormal;
	public float fov;
	public float shakeRange;
	void Update () {
	
		if(crashTime>0){
			crash();
		}else{
			// Using deltaTime as the Slerp factor covers a small fraction of the remaining gap
			// each frame. The current z is kept.
			transform.position=Vector3.Slerp (transform.position,new Vector3(camNormal.x,camNormal.y,transform.position.z),Time.deltaTime);

			GetComponent<Camera>().fieldOfView=60;

			if(GetComponent<main>().blood.alpha>0){
				GetComponent<main>().blood.alpha-=Time.deltaTime*0.6f;
			}
		}
		// Keeps falling below zero when idle; only its sign is checked.
		crashTime -= Time.deltaTime;
	}

	void Start(){
		player = GameObject.Find("_Camera");
		// The Inspector value becomes the shake length, and zeroing crashTime stops a shake at
		// startup.
		crashTime2 = crashTime;
		crashTime = 0;
		
		
		camNormal=transform.position;
		fov=GetComponent<Camera>().fieldOfView;
		
	}
	void OnCollisionEnter(Collision hit ){

		if(hit.collider.gameObject.tag== "cube"){

			hit.collider.gameObject.tag="Untagged";
			Destroy(hit.gameObject);

			player.GetComponent<main>().ballNum-=10;
			GetComponent<AudioSource>().PlayOneShot( hitcam);
	
			crashTime=crashTime2;
			GetComponent<main>().blood.alpha=1f;
		}
		if(hit.collider.gameObject.tag== "door"){
			
		
			player.GetComponent<main>().ballNum-=10;
			GetComponent<AudioSource>().PlayOneShot( hitcam);
			
			crashTime=crashTime2;
			GetComponent<main>().blood.alpha=1f;
		}
		if(hit.collider.gameObject.tag== "sphere"){
			
			
			Destroy(hit.collider.gameObject);
			
			
		}
		
	}
	void crash(){
		// The same shakeX drives both the x offset and the field of view, so the zoom wobbles in
		// step with the sideways shake.
		float shakeX=Random.Range(shakeRange,-shakeRange);
		float shakeY=Random.Range(shakeRange,-shakeRange);
		
		
		GetComponent<Camera>().fieldOfView=fov-shakeX;
		transform.position=new Vector3(camNormal.x-shakeX,camNormal.y-shakeY,transform.position.z);
		if(GetComponent<main>().blood.alpha>0){
			GetComponent<main>().blood.alpha-=Time.deltaTime*0.6f;
		}
		
	}
}
