/*
 * Plays animations on selectPizzaBoy in response to EasyJoystick events, reacting only to the
 * joystick named "Joystick1". Handlers are added in OnEnable and removed in both OnDisable and
 * OnDestroy, so a disabled or destroyed object stops receiving joystick events.
 */
using UnityEngine;

public class JoystickEvent : MonoBehaviour
{
	public Transform selectPizzaBoy;

	public GameObject fin;

	
	/* subscribe to events*/
	void OnEnable()
	{
		Debug.Log("Enabled");
		EasyJoystick.On_JoystickMove += On_JoystickMove;
		
		EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
	}
	
	/* unsubscribe to events*/
	void OnDisable()
	{
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
	}
	
	void OnDestroy()
	{
		// Removing a handler that is no longer subscribed leaves the delegate unchanged, so
		// repeating the OnDisable removal here does no harm.
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
	}

			
	void On_JoystickMoveEnd( MovingJoystick move )
	{
		Debug.Log (move.joystickName);
		if (move.joystickName.ToString () == "Joystick1") {
						Debug.Log ("Move End");
						selectPizzaBoy.animation.CrossFade ("Take 0010");
				}
	}

	void On_JoystickMove( MovingJoystick move )
	{
	
		Debug.Log (move.joystickName);
		if( move.joystickName == "Joystick1" )
		{
			Debug.Log ("Move End 2");
			// Any nonzero vertical axis, for example 0.3 or -0.7, cross-fades to "Take 001"; an
			// axis of exactly 0 leaves the current animation playing.
			if (Mathf.Abs (move.joystickAxis.y)>0 && Mathf.Abs(move.joystickAxis.y)<0.5) {

				selectPizzaBoy.animation.CrossFade("Take 001");		

				}else if(Mathf.Abs(move.joystickAxis.y) >=  0.5){
				
				selectPizzaBoy.animation.CrossFade("Take 001");
				}
	
			}
		
		
	}
}
