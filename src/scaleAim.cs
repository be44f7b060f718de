/*
 * While J is held, each frame grows the object's uniform scale by 0.1 up to about maxScale;
 * otherwise it shrinks back toward beginScale at one unit per second.
 */
using UnityEngine;

public class scaleAim : MonoBehaviour {
	private float scale;
	public int flag;
	public float maxScale = 2;
	public float beginScale = 1;

	// Use this for initialization
	void Start () {
		scale = beginScale;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.J)){
			flag = 1;
		}
		if(Input.GetKeyUp(KeyCode.J)){
			flag = 0;
		}
		if(flag == 1){
			Fire();}
		// This also runs while firing, so each frame nets 0.1 minus deltaTime.
		ScaleDefault();
		ScaleO(scale);
	}
	void ScaleDefault(){
		if(scale> beginScale){
			
			scale-= Time.deltaTime;
		}
		if(scale<beginScale){
			scale = beginScale;
		}
	}
	void ScaleO(float s){ 
		this.transform.localScale = new Vector3(s,s,s);
	}
	void Fire(){
		if(scale<maxScale){
			scale+=0.1f;
		}
	}
}
