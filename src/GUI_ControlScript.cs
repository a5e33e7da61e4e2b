/*
 * Draws an on-screen steering wheel and turns touch drags on it into a steering value for the
 * selected car. Update tracks one finger by its fingerId, turns its angle around the wheel centre
 * into a clamped wheelAngle and lets the wheel spring back to zero when released. OnGUI draws the
 * wheel rotated by that angle, and FixedUpdate sends GetAngle to CarMain.SendInputSteer. The car
 * references come from InGameCarChooser.selectedCar in the invoked wakeMe.
 */
using UnityEngine;

public class GUI_ControlScript : MonoBehaviour {
	public float maximumAngle = 500f;
	public Vector2 deltaPivot = Vector2.zero;
	public float wheelSize;
	public Texture2D wheelTexture;
	public float wheelFreeSpeed = 200f;
	
	private CarControl playerCar;
	private float wheelAngle;
	private bool wheelBeingHeld ;
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private float wheelTempAngle;
	private Vector2 touchPosition;
	private CarAccident carAcc;
	
	private int touchId = -1;

	void Awake(){
		Debug.Log("GUI_ControlScript.Awake calisti");
		// A controllerSet value of 1 deactivates this wheel, so its Start, Update and GUI
		// callbacks do not run.
		if(PlayerPrefs.GetInt("controllerSet")==1){
			gameObject.SetActive(false);
		}

		// Wheel size scales with screen width, e.g. 1900 px wide gives 500 px.
		wheelSize = Screen.width / 3.8f;
		Invoke("wakeMe", 0.0f);
	}

	void wakeMe(){
		Debug.Log("GUI_ControlScript.wakeMe calisti");
		playerCar = InGameCarChooser.selectedCar.GetComponent<CarControl>();
		carAcc = InGameCarChooser.selectedCar.GetComponent<CarAccident>( );

	}

	// Use this for initialization
	void Start () {
		Debug.Log("GUI_ControlScript.Start calisti");
	
		wheelBeingHeld = false;
		
		// wheelPosition is in GUI coordinates (y down) while wheelCenter is in touch coordinates
		// (y up). Example at 1900x1000: Screen.width / 17 is integer division, giving a 500 px
		// rect at (111, 442) and centre (361, 308).
		wheelPosition = new Rect( Screen.width / 17, Screen.height - wheelSize - Screen.height / 17, wheelSize, wheelSize );
		wheelCenter = new Vector2( wheelPosition.x + (wheelPosition.width * 0.5f), Screen.height - wheelPosition.y - (wheelPosition.height * 0.5f) );

		wheelAngle = 0;
	}
	
	public float GetAngle(){
		Debug.Log("GUI_ControlScript.GetAngle calisti");
		// Normalises to -1..1 with the sign flipped, e.g. wheelAngle 250 with maximumAngle 500
		// gives -0.5.
		return -wheelAngle / maximumAngle;
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log("GUI_ControlScript.Update calisti");
		if (wheelBeingHeld) {
			foreach( Touch touch in Input.touches ) {
				if( touch.fingerId == touchId ) { // fingerId is used to track each individual touch
					touchPosition = touch.position;
					if( touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled ) {
						wheelBeingHeld = false;
					}
				}
			}
				
			// Vector2.Angle is unsigned (0 to 180), so the half of the wheel the finger is on
			// decides whether the change turns left or right.
			float clickedAngle = Vector2.Angle(Vector2.up, (touchPosition - wheelCenter));
			// Near the centre the angle swings sharply for small moves, so positions within 20 px
			// change nothing.
			if( Vector2.Distance( touchPosition, wheelCenter ) > 20 ){
				if( touchPosition.x > wheelCenter.x ) {
					wheelAngle -= (clickedAngle - wheelTempAngle);
				}else{
					wheelAngle += (clickedAngle - wheelTempAngle);
				}
			}
				
			if( wheelAngle > maximumAngle ){
				wheelAngle = maximumAngle;
			} else if( wheelAngle < -maximumAngle ){
				wheelAngle = -maximumAngle;
			}
				
			// Stored so the next frame adds only the change since this one.
			wheelTempAngle = clickedAngle;
		} else {
			foreach( Touch touch in Input.touches ) {
				if( touch.phase == TouchPhase.Began ) {
					// Touch y is flipped into GUI coordinates before testing against
					// wheelPosition.
					if( wheelPosition.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)) ) {
						wheelBeingHeld = true;
						wheelTempAngle = Vector2.Angle(Vector2.up, (touch.position - wheelCenter));
						touchId = touch.fingerId;
					}
				}
			}
				
			if(!Mathf.Approximately(0,wheelAngle)) {
				// Returns toward zero at wheelFreeSpeed degrees per second; e.g. 200 at 0.02 s per
				// frame is 4 per frame, and a remaining 3 snaps to 0 instead of overshooting.
				float deltaAngle = wheelFreeSpeed * Time.deltaTime;
				if(Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle)) {
					wheelAngle = 0;
				}
				else if(wheelAngle > 0) {
					wheelAngle -= deltaAngle;
				}
				else {
					wheelAngle += deltaAngle;
				}
			}
		}
	}
	
	void OnGUI () {
		Debug.Log("GUI_ControlScript.OnGUI calisti");
		

		if(!carAcc.canInput || PauseButton._pauseStatus == true ){
			return;
		}

		Matrix4x4 backUpMatrix = GUI.matrix;
		// The rotation is applied to GUI.matrix, which is restored afterwards so later GUI is
		// drawn unrotated.
		GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
			
		GUI.DrawTexture(wheelPosition, wheelTexture);

		GUI.matrix = backUpMatrix;	
	}
		
	void FixedUpdate () {
		Debug.Log("GUI_ControlScript.FixedUpdate calisti");
		// The first frame's FixedUpdate runs before the invoked wakeMe has found the car.
		if(carAcc == null){
			return;
		}

		if(carAcc.canInput){
			// When input is disabled the steering is reset to 0 rather than left at its last
			// value.
			CarMain.SendInputSteer(playerCar, GetAngle());
		} else if(!carAcc.canInput || PauseButton._pauseStatus == true ){
			CarMain.SendInputSteer(playerCar, 0.0f);
		}

	}
}
