/*
 * Toggle handlers that switch EasyTouch's auto-select and its picked-object auto-update, and that
 * set or clear layer 8, 9 or 10 in its 3D pickable mask while leaving the other bits unchanged.
 */
using UnityEngine;
using HedgehogTeam.EasyTouch;

public class MultiLayerUI : MonoBehaviour {

	public void SetAutoSelect( bool value){
		EasyTouch.SetEnableAutoSelect(value);
	}

	public void SetAutoUpdate( bool value){
		EasyTouch.SetAutoUpdatePickedObject(value);
	}

	public void Layer1( bool value){
		LayerMask lMask =  EasyTouch.Get3DPickableLayer();
		
		if ( value)
			lMask = lMask | (1 << 8);
		else{
			// The two inversions clear only this layer's bit, since ~(~m | bit) equals m & ~bit:
			// with layers 8 and 9 set, mask 768 becomes 512.
			lMask = ~lMask;
			lMask = ~(lMask | (1 << 8));
		}
		
		EasyTouch.Set3DPickableLayer(lMask);
	}
	
	public void Layer2( bool value){
		LayerMask lMask =  EasyTouch.Get3DPickableLayer();
		
		if ( value)
			lMask = lMask | (1 << 9);
		else{
			lMask = ~lMask;
			lMask = ~(lMask | (1 << 9));
		}
		
		EasyTouch.Set3DPickableLayer(lMask);
	}

	public void Layer3( bool value){
		LayerMask lMask =  EasyTouch.Get3DPickableLayer();
		
		if ( value)
			lMask = lMask | (1 << 10);
		else{
			lMask = ~lMask;
			lMask = ~(lMask | (1 << 10));
		}
		
		EasyTouch.Set3DPickableLayer(lMask);
	}
}
