using UnityEngine;

/*
 * This script includes the three listed features below with their
 * associated key binds. 1 toggles the lights on or off in a scene.
 * 2 toggles all of the decals in a scene on or off. 3 turns the
 * image effects on and off.
 */

public class KeyInput : MonoBehaviour
{
  // Variables hooked up in the editor.
  public GameObject Lights;
  public GameObject Decals;
  public SSAOEffect Camera_Effects;
  
	// Called when the game starts.
	private void Start()
  {
	}
	
  // Called every frame.
	private void Update()
  {
    // Checks if the user has pressed the "1" key.
    if (Input.GetKeyDown(KeyCode.Alpha1))
    {
      // activeSelf is the object's own flag, so this toggles even while a parent is inactive.
      Lights.SetActive(!Lights.activeSelf);
    }

    // Checks if the user has pressed the "2" key.
    if (Input.GetKeyDown(KeyCode.Alpha2))
    {
      Decals.SetActive(!Decals.activeSelf);
    }

    // Checks if the user has pressed the "3" key.
    if (Input.GetKeyDown(KeyCode.Alpha3))
    {
      // Disabling the component leaves it on the camera; only its effect stops.
      Camera_Effects.enabled = !Camera_Effects.enabled;
    }
  }
}
