/*
 * Keeps the first instance as Instance and alive across scene loads; any later copy destroys its
 * own GameObject in Awake.
 */
using UnityEngine;

public class DestroyHandler : MonoBehaviour
{
    public static DestroyHandler Instance { get; private set; }
    
    void Awake()
    {
		Debug.Log("DestroyHandler.Awake calisti");
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
            Destroy(this);
        }
    }
}
