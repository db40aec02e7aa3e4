/*
 * Resets the rotation of five car objects.
 */
using UnityEngine;

public class reseter : MonoBehaviour {
	
	 public GameObject car1;
	 public GameObject car2;
	 public GameObject car3;
	 public GameObject car4;
	 public GameObject car5;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void Ressett(){
		// Sets each car's world rotation to zero; position and scale are left unchanged.
		car1.transform.eulerAngles = new Vector3 (0f, 0f, 0f);
		car2.transform.eulerAngles = new Vector3 (0f, 0f, 0f);
		car3.transform.eulerAngles = new Vector3 (0f, 0f, 0f);
		car4.transform.eulerAngles = new Vector3 (0f, 0f, 0f);
		car5.transform.eulerAngles = new Vector3 (0f, 0f, 0f);
	}
}
