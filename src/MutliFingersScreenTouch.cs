/*
 * Spawns a copy of touchGameObject at the world point of each touch that starts over nothing
 * pickable. It then hands the new object the finger index through its FingerTouch component.
 */
using UnityEngine;
using HedgehogTeam.EasyTouch;

public class MutliFingersScreenTouch : MonoBehaviour {

	public GameObject touchGameObject;

	void OnEnable(){
		EasyTouch.On_TouchStart += On_TouchStart;
	
	}
	
	void OnDisable(){
		EasyTouch.On_TouchStart -= On_TouchStart;
	
	}

	#region Touch management
	void On_TouchStart (Gesture gesture){
		if ( gesture.pickedObject == null){
			Vector3 targetPosition = gesture.GetTouchToWorldPoint(5);
			GameObject touch = Instantiate( touchGameObject, targetPosition, Quaternion.identity);
			touch.GetComponent<FingerTouch>().InitTouch(gesture.fingerIndex);
		}    
	}
	#endregion

}
