/*
 * Makes two overlapping "cell" objects trade size. When a cell enters this trigger, both sizes and
 * this body's speed set a growth rate and a shrink rate. While the two keep overlapping, the
 * larger grows and the smaller shrinks each physics step until the smaller is removed. The rates
 * are fixed at entry and held in fields, so they are not recomputed during an overlap; with
 * several cells overlapping, they reflect the most recent entry.
 */
using UnityEngine;

public class Osmos : MonoBehaviour {

    float osmos_size, outro_size, final_size, rel_osmos_size, rel_outro_size;
    GameObject outro;
    GameObject[] enemys;
    float fator_ganhho = 0.0007f, fator_perda = 0.0035f, speed_x, speed_y;
    void Start ()
    {
        
    }
	
	void Update ()
    {
              
    }

    void OnCollisionStay2D(Collision2D coll)
    {
        
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "cell")
        {
            
            osmos_size = Tamanho(this.gameObject);
            outro_size = Tamanho(coll.gameObject);
            // rel_outro_size and rel_osmos_size are only written to the log.
            rel_outro_size = coll.gameObject.GetComponent<Renderer>().bounds.size.x / coll.gameObject.transform.localScale.x;
            Debug.Log("Rel outro = " + rel_outro_size);
            rel_osmos_size = this.GetComponent<Renderer>().bounds.size.x * this.gameObject.transform.localScale.x;
            Debug.Log("Rel osmos = " + rel_osmos_size);
            
            // Diameter of a circle whose area is the sum of both circles' areas, which reduces to
            // sqrt(a² + b²): sizes 4 and 3 give 5.
            final_size = 2 * Mathf.Sqrt(((Mathf.PI * Mathf.Pow(osmos_size / 2, 2)) + (Mathf.PI * Mathf.Pow(outro_size / 2, 2))) / Mathf.PI);

            // The faster axis of this body's velocity drives both rates, so a still body trades
            // nothing.
            speed_x = Mathf.Abs(this.gameObject.GetComponent<Rigidbody2D>().velocity.x);
            speed_y = Mathf.Abs(this.gameObject.GetComponent<Rigidbody2D>().velocity.y);
            // The loser's rate uses final size over loser size, and the winner's uses final size
            // over winner size. With own size 4, other 3, final 5, speed 2 and a step of 0.02, the
            // gain is 2·1.25·0.02 = 0.05 and the loss is 2·1.67·0.02 ≈ 0.067, so the smaller
            // shrinks faster than the larger grows.
            if (osmos_size > outro_size)
            {
                if(speed_x >= speed_y)
                {
                    fator_ganhho = speed_x * (final_size / osmos_size) * Time.deltaTime;
                    fator_perda = speed_x * (final_size / outro_size) * Time.deltaTime;
                    Debug.Log("Speed = " + speed_x);
                    Debug.Log("Osmos size" + this.GetComponent<Renderer>().bounds.size);
                } else
                {
                    fator_ganhho = speed_y * (final_size / osmos_size) * Time.deltaTime;
                    fator_perda = speed_y * (final_size / outro_size) * Time.deltaTime;
                    Debug.Log("Speed = " + speed_x);
                    Debug.Log("Osmos size" + this.GetComponent<Renderer>().bounds.size);
                }
            }
            else
            {
                if (speed_x >= speed_y)
                {
                    fator_perda = speed_x * (final_size / osmos_size) * Time.deltaTime;
                    fator_ganhho = speed_x * (final_size / outro_size) * Time.deltaTime;
                    Debug.Log("Speed = " + speed_x);
                    Debug.Log("Osmos size" + this.GetComponent<Renderer>().bounds.size);
                }
                else
                {
                    fator_perda = speed_y * (final_size / osmos_size) * Time.deltaTime;
                    fator_ganhho = speed_y * (final_size / outro_size) * Time.deltaTime;
                    Debug.Log("Speed = " + speed_x);
                    Debug.Log("Osmos size" + this.GetComponent<Renderer>().bounds.size);
                }
            }

            Debug.Log("Ganho = " + fator_ganhho);
            Debug.Log("Perda = " + fator_perda);
        }
    }

    // The width used here is the rendered world width times the local x scale.
    float Tamanho(GameObject celula)
    {
        return celula.GetComponent<Renderer>().bounds.size.x * celula.transform.localScale.x;
    }

    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "cell")
        {
            // Compares the two sizes as they are now, since the stored ones describe the latest
            // entry. Uses >= where the entry used >; at equal sizes both ratios match, so gain and
            // loss are equal and the branch choice changes no amounts.
            if (Tamanho(this.gameObject) >= Tamanho(coll.gameObject))
            {
                // Shrinks and grows all three axes by the same amount each step, only while the
                // loser's x scale is still positive.
                if (coll.gameObject.GetComponent<Renderer>().transform.localScale.x > 0) 
                {
                    coll.gameObject.GetComponent<Renderer>().transform.localScale -= new Vector3(fator_perda, fator_perda, fator_perda);
                    this.gameObject.GetComponent<Renderer>().transform.localScale += new Vector3(fator_ganhho, fator_ganhho, fator_ganhho);
                }
                // The loser is destroyed once its x scale turns negative or its size falls below
                // 0.02.
                if (coll.gameObject.GetComponent<Renderer>().transform.localScale.x < 0) Destroy(coll.gameObject);
                if (Mathf.Abs(coll.gameObject.GetComponent<Renderer>().transform.localScale.x) < 0.02f) Destroy(coll.gameObject);
            }
            else
            {
                if (this.GetComponent<Renderer>().transform.localScale.x > 0) 
                {
                    this.gameObject.GetComponent<Renderer>().transform.localScale -= new Vector3(fator_perda, fator_perda, fator_perda);
                    coll.gameObject.GetComponent<Renderer>().transform.localScale += new Vector3(fator_ganhho, fator_ganhho, fator_ganhho);
                }
                if (this.GetComponent<Renderer>().transform.localScale.x < 0) Destroy(this.gameObject);
                if (Mathf.Abs(this.GetComponent<Renderer>().transform.localScale.x) < 0.02f) Destroy(this.gameObject);
            }
        }
    }
    
}
