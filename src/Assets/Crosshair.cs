using UnityEngine;
using UnityEngine.EventSystems;

public class Crosshair : MonoBehaviour, IPointerClickHandler
{
    private CanvasScript CANvasScript;
    private AudioSource aud;
    public void OnPointerClick(PointerEventData eventdata)
    {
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
        CANvasScript = GetComponentInParent<CanvasScript>();
        Cursor.visible = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (CANvasScript != null)
        {
            Vector3 mousepos = Input.mousePosition; mousepos.z = (10.0f); // Distance in front of the camera
            Vector3 mouseworlpos = CANvasScript.uicamera.ScreenToWorldPoint(mousepos); 
            transform.position = mouseworlpos;


        }

    }
}
