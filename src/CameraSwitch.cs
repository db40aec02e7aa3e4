/*
 * Cycles through a set of camera objects, keeping one active and showing its name in a UI label.
 * Before each switch, slot 1 of the array is replaced by the camera matching the bus stored in
 * PlayerPrefs, so the second stop of the cycle follows the player's choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraSwitch: MonoBehaviour
{
    public GameObject[] objects;    //cameras
    
    /// <summary>
    /// Index into objects of the active camera; starts at 0, so OnEnable first shows the name of
    /// entry 0.
    /// </summary>
    private int currentActiveObject;

    public GameObject cam1;
    public GameObject cam2;
    public GameObject cam3;
	public GameObject cam4;
	public GameObject cam5;
    public Text text;

    void OnEnable() {
		
				text.text = objects [currentActiveObject].name;
		}
    
    /// <summary>
    /// Make next camera active
    /// </summary>
    public void NextCamera()
    {
		
        string key = PlayerPrefs.GetString("selectedbus");

        // Only one key can match; an unknown or empty key leaves slot 1 as it was.
        if (key.Equals("bus1"))
        {
            objects[1] = cam1;
        }
        if (key.Equals("bus2"))
        {
            objects[1] = cam2;
        }
        if (key.Equals("bus3"))
        {
            objects[1] = cam3;
        }
		if (key.Equals("bus4")) {
						objects [1] = cam4;
				}
		if (key.Equals("bus5")) {
						objects [1] = cam5;
				}
         
        // Wraps to 0 past the end: with three cameras, moving on from index 2 gives 0.
        int index = (currentActiveObject + 1) >= objects.Length ? 0 : currentActiveObject + 1;
        
        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].SetActive(i == index);
        }
        
        currentActiveObject = index;
		
			text.text = objects [currentActiveObject].name;
    }
}
