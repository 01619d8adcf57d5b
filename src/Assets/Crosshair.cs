/*
 * Replaces the system cursor with a sprite that follows the mouse through the parent canvas's
 * camera and plays its sound on each click.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Crosshair : MonoBehaviour, IPointerClickHandler
{
    private CanvasScript canvasScript;
    private AudioSource aud;
    public void OnPointerClick(PointerEventData eventdata)
    {
        // Unmuting first lets the click sound play even if the source was muted.
        aud.mute = false;
        aud.Play();
    }
     void Awake()
    {
       
        
            aud  = GetComponent<AudioSource>();

    }
    void LateUpdate()
    {
       
    }
    void Start()
    {
        canvasScript = GetComponentInParent<CanvasScript>();
        Cursor.visible = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Without a CanvasScript in a parent, the crosshair stays where it is.
        if (canvasScript != null)
        {
            Vector3 mousepos = Input.mousePosition; mousepos.z = 10.0f; // Distance in front of the camera
            transform.position = canvasScript.uicamera.ScreenToWorldPoint(mousepos);


        }

    }
}
