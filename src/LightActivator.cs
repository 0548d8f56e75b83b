using UnityEngine;

/*
 * This script is attached to each set of battery lights in a scene.
 * This allows the player to activate battery lights upon discovering
 * them. When this script is added to a set of lights, there should 
 * also be a trigger collider that the lights are a child of. When
 * the player triggers the collider, they are prompted to hit the "E"
 * button to activate the lights.
 */

public class LightActivator : MonoBehaviour
{
  // Variables hooked up in the editor.
  public GameObject Lights;
  public AudioClip open_clip;

  // Private variables.
  private GUIText User_Text;
  private bool open = false;

  // Called at the start of the game.
  private void Awake()
  {
    // If no object is tagged "utext", FindGameObjectWithTag returns null and this throws.
    User_Text = GameObject.FindGameObjectWithTag("utext").GetComponent<GUIText>();
  }
  
  // Called when someone enters the trigger collider.
  private void OnTriggerEnter(Collider other)
  {
    if (other.tag == "Player")
    {
      User_Text.text = "Press E to enable";
    }
  }

  // Called when someone exits the trigger collider.
  private void OnTriggerExit(Collider other)
  {
    if (other.tag == "Player")
    {
      User_Text.text = string.Empty;
    }
  }

  // Called when something is in the trigger collider.
  private void OnTriggerStay(Collider other)
  {
    // GetKeyDown holds for one frame, but OnTriggerStay follows physics steps, so a press can be
    // missed or seen twice; open keeps it to one activation.
    if (other.tag == "Player" && Input.GetKeyDown(KeyCode.E) && !open)
    {
      // Send the command to bloom.
      Camera.main.SendMessage("Bloom", SendMessageOptions.DontRequireReceiver);
      AudioSource.PlayClipAtPoint(open_clip, transform.position);
      Lights.SetActive(true);
      open = true;
    }
  }
}
