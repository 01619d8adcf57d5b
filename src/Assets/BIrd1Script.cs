/*
 * Moves a target sprite toward waypoints that themselves drift down a chain, and destroys it when
 * it is hit while the mouse button is held. Update launches four delayed coroutines each frame,
 * and each one takes a single step, moving either the sprite toward PointA or one waypoint toward
 * the next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BIrd1Script : MonoBehaviour
{
    Crosshair crossHair;
    [SerializeField]
    public Transform PointA;
    [SerializeField]
    public Transform PointB;
    [SerializeField]
    public Transform PointC;
    [SerializeField]
    public Transform PointD;


    private AudioSource clip;
    public float Movespeed;

    /// <summary>
    /// Only a trigger contact that begins while the left button is held destroys the target.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (Input.GetMouseButton(0))
        {

            Debug.Log("TArget down");
            Destroy(gameObject);
        }
    }
    void Awake()
    {

        
        transform.position = new Vector3(-10f, -6f, 9f);
        PointA.position = new Vector3(-5f, -0.90f, 9f);
        PointB.position = new Vector3(2.83f, 1.54f, 9.95f);
        PointC.position = new Vector3(7.6f, 2.55f, 9.95f);
        PointD.position = new Vector3(14.51f, 5.03f, 9.95f);
        clip = GetComponent<AudioSource>();
        clip.mute = true;

    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // Coroutines start every frame, so from 8 seconds on one First finishes each frame and
        // steps the sprite. Second to Fourth join in at 9, 10 and 11 seconds.
        StartCoroutine(First());
        StartCoroutine(Second());
        StartCoroutine(Third());
        StartCoroutine(Fourth());
    }
    IEnumerator First()
    {

        yield return new WaitForSeconds(8);
        clip.mute = false;
        
        // The step is Movespeed times frame time, for example 5 × 0.02 = 0.1 units, and it never
        // overshoots PointA.
        transform.position = Vector3.MoveTowards(transform.position, PointA.position, Movespeed * Time.deltaTime);


    }
    IEnumerator Second()
    {
        yield return new WaitForSeconds(9);
        // Moving PointA makes the sprite's target slide toward PointB.
        PointA.position = Vector3.MoveTowards(PointA.position, PointB.position, Movespeed * Time.deltaTime);



    }
    IEnumerator Third()
    {
        yield return new WaitForSeconds(10);
        PointB.position = Vector3.MoveTowards(PointB.position, PointC.position, Movespeed * Time.deltaTime);

    }
    IEnumerator Fourth()
    {
        yield return new WaitForSeconds(11);
        PointC.position = Vector3.MoveTowards(PointC.position,PointD.position, Movespeed * Time.deltaTime);

    }

}
