using UnityEngine;

public class CanvasScript : MonoBehaviour
{
    /// <summary>
    /// Crosshair reads this camera every frame, so it must be assigned.
    /// </summary>
    public Camera uicamera;



    // Start is called before the first frame update
    void Start()
    {
        Vector3 mousepos = Input.mousePosition;
        mousepos.z = 10.0f; // Distance in front of the camera
        uicamera.ScreenToWorldPoint(mousepos);


    }





    // Update is called once per frame
    void Update()
    {
        
    }
}
