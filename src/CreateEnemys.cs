/*
 * Spawns one enemy every 5 seconds at a random point within 10 units of the player on each axis.
 * Each enemy gets a target indicator, which tracks it relative to the player, and a linked health
 * bar.
 */
using UnityEngine;

public class CreateEnemys : MonoBehaviour {

    public GameObject enemy;
    public GameObject enemy1;
    public GameObject targetIndicator;
    public GameObject HB;
	private GameObject target;

	private float next;
	private float Rate;

	// Use this for initialization
	void Start () {
        // Setting next to the current time makes the first spawn happen on the first frame after
        // time advances past it.
        next = Time.time;
		Rate = 5f;
		target = GameObject.FindGameObjectWithTag("Player");
    }

	// Update is called once per frame
	void Update () {
		CheckIfTimeToCreate();
		
	}

	void CheckIfTimeToCreate()
	{
		if(Time.time > next){
			// The x and y offsets are drawn independently, so spawns fill a 20 by 20 square
			// centred on the player.
			Vector2 pos = new Vector2 (Random.Range(target.transform.position.x-10,  target.transform.position.x + 10), Random.Range(target.transform.position.y -10, target.transform.position.y + 10));
			GameObject clone = Instantiate (enemy, pos, Quaternion.identity);

			GameObject target_enemy = Instantiate (targetIndicator, pos, Quaternion.identity);
			target_enemy.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
			target_enemy.GetComponent<Targetindicator>().target = clone.transform;
			target_enemy.GetComponent<Targetindicator>().obj_centro = target;

			GameObject bar = Instantiate (HB, pos, Quaternion.identity);
			bar.transform.GetChild(0).GetComponent<HealthBar>().colado = clone.gameObject;

			// The next spawn is scheduled from the time of this spawn, not from the previous
			// deadline.
			next =  Time.time + Rate;
		}
	}
}
