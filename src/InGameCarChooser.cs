/*
 * Activates the car chosen in PlayerPrefs among this object's children, points the main camera at
 * its CoM child and exposes it through the static selectedCar, which the control and collider
 * scripts read. The button methods load scenes by build index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InGameCarChooser : MonoBehaviour {

	public static IDictionary<string, GameObject> carList = new Dictionary<string, GameObject>();

	public static GameObject gameCamera;
	public bool carSelected = false;
	public static GameObject selectedCar;

	void Awake () {
		Debug.Log("InGameCarChooser.Awake calisti");
		gameCamera = GameObject.FindGameObjectWithTag("MainCamera");

		// carList is static and survives scene loads, so it is emptied before refilling; Add
		// throws on a repeated child name.
		carList.Clear();

		for(int i=0;i<transform.childCount;i++){

			GameObject car= transform.GetChild(i).gameObject;

			// Example: SelectedCar 3 matches the child named "Car3"; with no stored value GetInt
			// gives 0, so "Car0".
			if("Car"+PlayerPrefs.GetInt("SelectedCar") == car.gameObject.name){

				car.gameObject.SetActive(true);
				carSelected =true;
				selectedCar = car;

				gameCamera.GetComponent<CamSmoothFollow>().target=car.transform.FindChild("CoM").transform;

			}else{

				car.gameObject.SetActive(false);

			}
			carList.Add(car.gameObject.name,car.gameObject);
		}

		// If no child matched, the lookup fails too and Car0 is used, which must exist or the
		// indexer throws.
		if(carSelected == false){
			GameObject obj;
			carList.TryGetValue("Car"+PlayerPrefs.GetInt("SelectedCar"),out obj);
		
			if(obj == null){
				carList["Car0"].gameObject.SetActive(true);
					
				selectedCar = carList["Car0"];

				carSelected=true;

				gameCamera.GetComponent<CamSmoothFollow>().target=carList["Car0"].transform.FindChild("CoM").transform;
			}

		}
		
	}

	public void NextButton(){
		Debug.Log("InGameCarChooser.NextButton calisti");
		Application.LoadLevel(Application.loadedLevel+1);
	}
	public void MenuButton(){
		Debug.Log("InGameCarChooser.MenuButton calisti");
		Application.LoadLevel(0);
	}

	public void AgainButton(){
		Debug.Log("InGameCarChooser.AgainButton calisti");
		Application.LoadLevel(Application.loadedLevel);
	}
}
