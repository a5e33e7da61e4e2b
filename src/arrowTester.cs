/*
 * Turns touches on two on-screen pedal rectangles into a steering value, nowSpeed. The value moves
 * by turnSpeed per frame while a pedal is held and is clamped to plus or minus maximumTurn. When
 * released, it decays back to zero at backTurn per second. FixedUpdate forwards the value to
 * CarMain.SendInputSteer once any steering has started. The object deactivates itself when
 * controllerSet is 0.
 */
using UnityEngine;

public class arrowTester : MonoBehaviour
{
	private CarControl playerCar;
	private CarAccident carAcc;
	private float turnSpeed = 0.03f, backTurn = 5f;
	private float nowSpeed;
	public bool startWhell;
	public bool pressWheel;
	public float maximumTurn = 1f;
	
	public Texture2D gazPedali, frenPedali;
	private Rect gazRect, frenRect;

	void Awake ()
	{
		Debug.Log("arrowTester.Awake calisti");
		if (PlayerPrefs.GetInt("controllerSet") == 0)
		{
			gameObject.SetActive(false);
		}
	
		int width = Screen.width;
		int height = Screen.height;
		
		float buttonWidth = width/8f; //frene ve gaza basinca halen çok zor gidiyor almak icin büyülttüm
		
		// Takes a 1280x720 screen as an example: buttonWidth is 160, and width/buttonWidth is
		// always 8, so gazRect starts at x 20. frenRect starts at about x 208.6. Both sit at y
		// about 538 and measure 160 square, in top-left GUI coordinates.
		gazRect = new Rect ((width/buttonWidth)+12, height - (width/17f) - (width/12f), buttonWidth, buttonWidth);
		frenRect = new Rect (((width/13.5f)*2)+19, height - (width/17f) - (width/12f), buttonWidth, buttonWidth);
		
		// The car components are fetched after a short delay, presumably so the selected car
		// exists by then; until then OnGUI and FixedUpdate do nothing.
		Invoke("wakeMe", .02f);
		startWhell = false;
	}
	
	void wakeMe ()
	{
		Debug.Log("arrowTester.wakeMe calisti");
		carAcc = InGameCarChooser.selectedCar.GetComponent<CarAccident>();
		playerCar = InGameCarChooser.selectedCar.GetComponent<CarControl>();
	}
	
	void OnGUI ()
	{
		Debug.Log("arrowTester.OnGUI calisti");
		if (carAcc == null)
		{
			return;
		}
		if (!carAcc.canInput || PauseButton._pauseStatus)
		{
			return;
		}
		
		GUI.DrawTexture (frenRect, frenPedali);
		GUI.DrawTexture (gazRect, gazPedali);
	}

	void Start ()
	{
		Debug.Log("arrowTester.Start calisti");
	}
	
	/// <summary>
	/// "left" subtracts turnSpeed and any other string adds it. For example, 0.99 plus 0.03 gives
	/// 1.02, which is clamped to 1. Setting startWhell lets FixedUpdate begin sending.
	/// </summary>
	public void leftArrow (string turnType)
	{
		Debug.Log("arrowTester.leftArrow calisti");
		if (turnType == "left")
		{
			nowSpeed -= turnSpeed;
		}
		else
		{
			nowSpeed += turnSpeed;
		}
		
		if (nowSpeed > maximumTurn)
		{
			nowSpeed = maximumTurn;
		}
		else if (nowSpeed < -maximumTurn)
		{
			nowSpeed = -maximumTurn;
		}

		startWhell = true;
	}

	void Update ()
	{
		Debug.Log("arrowTester.Update calisti");
		foreach (Touch _touch in Input.touches)
		{
			// Flips y, because touch positions count from the bottom while GUI Rects count from
			// the top.
			Vector2 inputTouch = new Vector2 (_touch.position.x, Screen.height - _touch.position.y);
			
			if (gazRect.Contains(inputTouch))
			{
				leftArrow ("left");
				pressWheel = true;
			}
			else if (frenRect.Contains(inputTouch))
			{
				leftArrow ("right");
				pressWheel = true;
			}

			if (_touch.phase == TouchPhase.Ended || _touch.phase == TouchPhase.Canceled)
			{
				pressWheel = false;
			}
		}

		// Decays nowSpeed toward zero. With backTurn 5 and a frame of 0.02 seconds the step is
		// 0.1, so 0.25 goes to 0.15, then 0.05, then snaps to 0 because the step exceeds what
		// remains.
		if (!pressWheel && !Mathf.Approximately(0,nowSpeed))
		{
			float _moveThisFrame = backTurn * Time.deltaTime;
			if (Mathf.Abs(_moveThisFrame) > Mathf.Abs(nowSpeed))
			{
				nowSpeed = 0;
				return;
			}

			if (nowSpeed > 0)
			{
				nowSpeed -= _moveThisFrame;
			}
			else
			{
				nowSpeed += _moveThisFrame;
			}
		}

	}

	void FixedUpdate ()
	{
		Debug.Log("arrowTester.FixedUpdate calisti");
		if (carAcc == null)
		{
			return;
		}
		if (startWhell)
		{
			if (carAcc.canInput)
			{
				CarMain.SendInputSteer (playerCar, nowSpeed);
			}
			else if (!carAcc.canInput || PauseButton._pauseStatus)
			{
				CarMain.SendInputSteer (playerCar, 0f);
			}
		}
	}
}
