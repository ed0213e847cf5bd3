using UnityEngine;

public class Rotate_Obj : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
       // Rotates about local X at 100 degrees per second, whatever the frame rate.
       transform.Rotate(new Vector3(Time.deltaTime * 100f,0f,0f));
	}
}
