/*
 * Moves an object up to PointA. Once it arrives, the Halt point is shifted to just below it,
 * toward PointB. Update steps the object toward PointA and starts a new CheckA every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Patrollingscript : MonoBehaviour
{
  public float Movespeed = 10f;

    [SerializeField]
    public Transform PointA;
    [SerializeField]
    public Transform PointB;
    [SerializeField]
    public Transform Halt;


   void Awake()
    {
        transform.position = new Vector3(0f, -5.13f, 0f);
        PointA.position = new Vector3(0, -1.49f, 0);
        // Halt starts on PointA, so arriving at PointA also counts as arriving at Halt.
        Halt.position = new Vector3(0, -1.49f, 0);
        PointB.position = new Vector3(0, -6, 0);
    }
    // Start is called before the first frame update
    void Start()
    {
      
    }
    private void LateUpdate()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        MoveUp();

        StartCoroutine(CheckA());

    }
    private void MoveUp()
    {
        transform.position = Vector3.MoveTowards(transform.position, PointA.position,Movespeed * Time.deltaTime);
    }
    IEnumerator CheckA()
    {
        if (transform.position == PointA.position)
        {
            // With PointA and Halt equal, this step returns the same point, so PointA stays put.
            PointA.position= Vector3.MoveTowards(transform.position, Halt.position, Movespeed * Time.deltaTime);
            yield return new WaitForSeconds(3);
        }

        if (transform.position == Halt.position)
        {
            // Runs after the 3-second wait and places Halt one step from the object toward PointB,
            // for example 10 × 0.02 = 0.2 units lower.
            Halt.position = Vector3.MoveTowards(transform.position, PointB.position, Movespeed * Time.deltaTime);
        }
    }
}
