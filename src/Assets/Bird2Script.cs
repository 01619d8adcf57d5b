/*
 * Flies a target sprite from the right side leftward and upward toward waypoints that drift along
 * a chain, and destroys it when it is hit while the mouse button is held. Awake pins every
 * position and mutes the audio. Update starts four delayed coroutines each frame, and each one
 * steps the sprite toward PointA or one waypoint toward the next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bird2Script : MonoBehaviour
{
    Crosshair crossHair;
    AudioSource clip;


    [SerializeField]
    public Transform PointA;
    [SerializeField]
    public Transform PointB;
    [SerializeField]
    public Transform PointC;
    [SerializeField]
    public Transform PointD;
    public float  Movespeed;

    void Awake()
    {

        transform.position = new Vector3(10f, -3f, 9f);
        PointA.position = new Vector3(-7f, -2f, 9f);
        PointB.position = new Vector3(0f, 1.5f, 9.95f);
        PointC.position = new Vector3(-7f, 2.6f, 9.95f);
        PointD.position = new Vector3(-13.51f, 4.63f, 9.95f);

        clip = GetComponent<AudioSource>();
        clip.mute = true;

    }
    /// <summary>
    /// The target is destroyed only when a trigger contact begins while the left mouse button is
    /// held.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (Input.GetMouseButton(0))
        {

            Debug.Log("TArget down");
            Destroy(gameObject);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Because coroutines launch every frame, stepping begins after 10 seconds for the sprite
        // and after 11, 13 and 15 seconds for PointA, PointB and PointC.
        StartCoroutine(First());
        StartCoroutine(Second());
        StartCoroutine(Third());
        StartCoroutine(Fourth());
    }

    IEnumerator First()
    {

        yield return new WaitForSeconds(10);
        // Sound is unmuted once the sprite starts flying.
        clip.mute = false;

        transform.position = Vector3.MoveTowards(transform.position, PointA.position, Movespeed * Time.deltaTime);


    }
    IEnumerator Second()
    {
        yield return new WaitForSeconds(11);
        PointA.position = Vector3.MoveTowards(PointA.position, PointB.position, Movespeed * Time.deltaTime);



    }
    IEnumerator Third()
    {
        yield return new WaitForSeconds(13);
        PointB.position = Vector3.MoveTowards(PointB.position, PointC.position, Movespeed * Time.deltaTime);

    }
    IEnumerator Fourth()
    {
        yield return new WaitForSeconds(15);
        PointC.position = Vector3.MoveTowards(PointC.position, PointD.position, Movespeed * Time.deltaTime);

    }
}
