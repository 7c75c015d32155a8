/*
 * Moves the object through the waypoints in array order at a fixed speed, starting by snapping it
 * onto the first one, and stops once the last one is reached.
 */
using UnityEngine;

public class FollowThePath : MonoBehaviour
{
    [SerializeField]
    private Transform[] waypoints;

    // move to point 2 - 3 - 4 ...

    private int waypointIndex = 0;

    // speed

    private float moveSpeed=6f;

    // Start is called before the first frame update
    void Start()
    {

        transform.position = waypoints[waypointIndex].transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        Move();       
    }

    private void Move(){
        if(waypointIndex <= waypoints.Length-1){

            transform.position = Vector3.MoveTowards(transform.position,waypoints[waypointIndex].transform.position,moveSpeed*Time.deltaTime);

            // MoveTowards lands exactly on the target when one step covers the remaining distance,
            // so this exact comparison holds and the index advances.
            if(transform.position == waypoints[waypointIndex].transform.position){
                waypointIndex +=1;
            }
        }

    }

}
