using UnityEngine;

public class Open_Door : MonoBehaviour
{
  // Variables hooked up in the editor.
  public Transform door;
  public AudioClip open_clip;

  // Private variables.
  private GUIText User_Text;
  private bool open = false;
  
  // Called when the game starts.
  private void Awake()
  {
    User_Text = GameObject.FindGameObjectWithTag("utext").GetComponent<GUIText>();
  }

  // Called at a fixed interval.
  private void FixedUpdate()
  {
    // If the door is open.
    if (open)
    {
      if (door.position.x < -4)
      {
        // Moves 0.07 units per fixed step until x reaches -4, overshooting by less than 0.07; from
        // x = -5 that takes 15 steps.
        door.position += new Vector3(0.07f, 0, 0);
      }
    }
  }

  // Called when someone enters the trigger collider.
  private void OnTriggerEnter(Collider other)
  {
    if (other.tag == "Player")
    {
      User_Text.text = "Press E to open door";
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
    if (other.tag == "Player" && Input.GetKeyDown(KeyCode.E) && !open)
    {
      // Open the door.
      AudioSource.PlayClipAtPoint(open_clip, transform.position);
      // open is never cleared, so the door opens once and later presses do nothing.
      open = true;
    }
  }
}
