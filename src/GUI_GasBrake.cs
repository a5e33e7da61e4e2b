/*
 * Draws gas, brake and gear controls and turns touches on them into motor, brake and gear inputs
 * for the selected car. Update records the touched pedal into motor and brake and toggles the
 * gear, FixedUpdate forwards those values through CarMain each physics step, and OnGUI hides the
 * controls while input is disabled or the game is paused. The car references are found by wakeMe,
 * invoked 0.1 s after Awake, and each callback returns early until it has run.
 */
using UnityEngine;

public class GUI_GasBrake : MonoBehaviour {
	
	public Texture2D gasTexture;
	public Texture2D brakeTexture;
	public Texture2D[] gearTextures;
	public Texture2D handBrakeTexture;
	
	private Rect brakeRect;
	private Rect gasRect;
	private Rect gearRect;
	private Rect handBrakeRect;
	private Texture2D gearTex;
	private CarControl playerCar;
	private CarAccident carAcc;
	private float SpeedMS;
	
	private int TouchID = -1;
	private float motor;
	private float brake;

	void Awake(){
		Debug.Log("GUI_GasBrake.Awake calisti");
		// Every rect is sized from Screen.width; e.g. at 1700 px the margin is 100 px and the gas
		// pedal is about 113 by 283 px in the bottom-right corner.
		gasRect = new Rect(Screen.width - Screen.width/17f - Screen.width/15f, Screen.height - Screen.width/17f - Screen.width/6f , Screen.width/15f, Screen.width/6f );
		brakeRect = new Rect(Screen.width - Screen.width/17f - Screen.width/15f - Screen.width/17f - Screen.width/9.34f, Screen.height - Screen.width/17f - Screen.width/13.3f, Screen.width/9.34f, Screen.width/13.3f);
		gearRect = new Rect(Screen.width - Screen.width/17f - Screen.width/9.83f, Screen.height - Screen.width/17f*3f - Screen.width/13.3f - Screen.width/6.5f, Screen.width/9.83f, Screen.width/6.5f);
		
		
		// The texture doubles as the gear state: index 0 pairs with gear 1, sent in wakeMe, and
		// index 1 with gear -1.
		gearTex = gearTextures[0];


		Invoke("wakeMe", 0.1f);
	}

	void wakeMe(){
		Debug.Log("GUI_GasBrake.wakeMe calisti");
		playerCar = InGameCarChooser.selectedCar.GetComponent<CarControl>();
		
		carAcc = InGameCarChooser.selectedCar.GetComponent<CarAccident>( );
		CarMain.SendInputGear ( playerCar, 1 );
	}

	void OnGUI () {

		Debug.Log("GUI_GasBrake.OnGUI calisti");
		// Until wakeMe has found the car there is nothing to draw.
		if(carAcc == null){
			return;
		}

		if(!carAcc.canInput	|| PauseButton._pauseStatus == true)
		{
			return;
		}

		GUI.DrawTexture(brakeRect,brakeTexture);
		GUI.DrawTexture (gasRect,gasTexture);
		GUI.DrawTexture (gearRect, gearTex);

	}
	
	void Update(){

		Debug.Log("GUI_GasBrake.Update calisti");
		if(playerCar == null){
			return;
		}

		foreach (Touch touch in Input.touches) {
			
			if(gasRect.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y))){
					
				TouchID = touch.fingerId;
					
				motor = 1;
				brake = 0;
			}else if (brakeRect.Contains (new Vector2(touch.position.x, Screen.height - touch.position.y))){
					TouchID = touch.fingerId;
					
					motor = 0;
					brake = 1;
			}
				
			// Only lifting the finger that last pressed a pedal releases it, leaving a light brake
			// of 0.005.
			if( touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled ) {
				if(touch.fingerId == TouchID){
					motor = 0;
					brake = 0.005f;
				}
			}
				
			if( gearRect.Contains( new Vector2(touch.position.x, Screen.height - touch.position.y) ) && touch.phase == TouchPhase.Began ) {
				// Gear changes are allowed only below 0.2 m/s; SpeedMS is from the previous frame
				// because it is updated after this loop.
				if( Mathf.Abs(SpeedMS) < 0.2f ) {
					if( gearTex == gearTextures[0] ) {
						CarMain.SendInputGear ( playerCar, -1 );
						gearTex = gearTextures[1];
					} else if( gearTex == gearTextures[1] ) {
						CarMain.SendInputGear ( playerCar,  1 );
						gearTex = gearTextures[0];
					}
				}
			}

		}

		// Only the forward and right parts of the velocity are combined, so vertical motion does
		// not count as speed.
		float dotForward = Vector3.Dot(playerCar.gameObject.rigidbody.velocity, playerCar.gameObject.transform.forward);
		float dotRight = Vector3.Dot(playerCar.gameObject.rigidbody.velocity, playerCar.gameObject.transform.right);
		SpeedMS = new Vector2(dotForward, dotRight).magnitude;
	}
	
	void FixedUpdate () {

		Debug.Log("GUI_GasBrake.FixedUpdate calisti");
		if(carAcc == null){
			return;
		}
		// crash is set by ColliderScripts on success, after which the car is stopped every step
		// regardless of input.
		if(carAcc.crash ){
			CarMain.StopCar(playerCar);
			return;
		}
		
		if(carAcc.canInput){
			CarMain.SendInputMotor(playerCar, motor );
			
			CarMain.SendInputBrake(playerCar, brake);

		}else if(!carAcc.canInput || PauseButton._pauseStatus == true){
			// Without input the car gets zero motor and full brake.
			CarMain.SendInputMotor(playerCar, 0);
			
			CarMain.SendInputBrake(playerCar, 1);
		}

	}
}
