/*
 * Highlights the object named "Cube" that the user taps. Each simple tap on such an object turns
 * the previously selected cube back to a fixed blue and paints the new one red. The handler is
 * attached in OnEnable and detached in OnDisable.
 */
using UnityEngine;
using HedgehogTeam.EasyTouch;

public class CubeSelect : MonoBehaviour 
{
	
	private GameObject cube;
	
	void OnEnable(){
        EasyTouch.On_SimpleTap += On_SimpleTap;
	}
	
	void OnDisable(){
        EasyTouch.On_SimpleTap -= On_SimpleTap;
	}
	
	// Use this for initialization
	void Start () {
		cube = null;
	}
	
	#region gesture management
	void On_SimpleTap (Gesture gesture){
		if ( gesture.pickedObject != null && gesture.pickedObject.name == "Cube"){
			ResetColor();
			
			cube = gesture.pickedObject;
			cube.GetComponent<Renderer>().material.color = Color.red;
		}
	}
	#endregion
	
	private  void ResetColor(){
		if ( cube != null){
			cube.GetComponent<Renderer>().material.color = new Color( 60f/255f,143f/255f,201f/255f,1);
		}
	}
}
