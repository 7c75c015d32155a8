/*
 * Lets the player drag out a short straight line with the left mouse button and turns it into a
 * thin 2D box collider on the "linha_ataque" layer. A press creates a LineRenderer and pins its
 * start. Holding moves the end point within a reach that scales with the orthographic camera size.
 * Release fixes the end at the last point inside that reach and builds the collider. Destroi_Todas
 * runs first in every Update and, one frame after a press, removes the previous line with its
 * collider, so only one finished line exists at a time.
 */
using UnityEngine;


public class DrawPhysicsLine : MonoBehaviour {

    private LineRenderer line;
    private Vector3 mousePos;
    private Vector3 startPos;
    private Vector3 endPos;
    public Material material;
    /// <summary>
    /// Reach per axis as a fraction of the camera's orthographic size: with size 5 the end may sit
    /// at most 2 units from the start, both horizontally and vertically.
    /// </summary>
    private float comprimento_linha = 0.4f;
    private Vector3 diferenca;
    private Vector3 final;
    private bool executar;

    void Update () {

        Destroi_Todas();

        if (Input.GetMouseButtonDown (0)){
            executar = true;
            if (line == null){
                createLine ();
            }

            mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
            mousePos.z = 0;
            line.SetPosition (0, mousePos);
            startPos = mousePos;
        }

        if (Input.GetMouseButtonUp (0) && line){
            mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
            mousePos.z = 0;

            diferenca = line.GetPosition(0) - mousePos;
             
            // Uses final, the last in-reach point set by the hold branch, not the release
            // position, so a line dragged past the limit ends where it stopped growing.
            line.SetPosition (1, final);
            endPos = final;
            addColliderToLine ();
            // Cleared so the next press builds a fresh line; the finished one stays in the scene
            // until Destroi_Todas removes it.
            line = null;
           
        }

        if (Input.GetMouseButton (0) && line){
            mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
            mousePos.z = 0;

            diferenca = line.GetPosition(0) - mousePos;

            if(Mathf.Abs(diferenca.x) > (comprimento_linha * (Camera.main.orthographicSize/1)) || Mathf.Abs(diferenca.y) > (comprimento_linha * (Camera.main.orthographicSize/1)))
            {
                
            }
            else
            {
                line.SetPosition (1, mousePos);
                final = mousePos;
            }
            
        }
    }

    void createLine(){
        line = new GameObject ("Line").AddComponent <LineRenderer>();


        line.gameObject.tag = "linha";
        line.material = material;
        line.positionCount = 2;
        line.startWidth = 0.05f;
        line.endWidth = 0.05f;
        line.startColor = Color.white;
        line.endColor = Color.white;
        line.useWorldSpace = true;

        line.gameObject.layer = LayerMask.NameToLayer("linha_ataque");

    }

    void addColliderToLine(){
        BoxCollider2D col = new GameObject("Collider").AddComponent<BoxCollider2D>();
        col.transform.parent = line.transform;

        float lineLength = Vector3.Distance (startPos, endPos); 
        col.size = new Vector3(lineLength, 0.1f, 1f); //Vector3(comprimento, largura, ? )


        Vector3 midPoint = (startPos + endPos) / 2;
        col.transform.position = midPoint; 

        // Angle of the slope |dy|/|dx|, made negative for lines going up-left or down-right: (0,0) to
        // (1,1) gives 45°, while (0,0) to (-1,1) gives -45°. A vertical line gives 90°, and a line
        // of no length (a tap without a drag) 0°.
        float angle = Mathf.Atan2(Mathf.Abs(startPos.y - endPos.y), Mathf.Abs(startPos.x - endPos.x));
        if ((startPos.y < endPos.y && startPos.x > endPos.x) || (endPos.y < startPos.y && endPos.x > startPos.x))
        {
            angle *= -1;
        }
       
        angle = Mathf.Rad2Deg*angle; // Converte o ângulo de radianos para graus (deg = rad * 180/PI ou seja 57.29578)
        
        
        col.transform.Rotate (0, 0, angle);
        col.gameObject.layer = LayerMask.NameToLayer("linha_ataque");
        col.gameObject.tag = "linha";
    }
    
    void Destroi_Todas()
    {
        

        if (executar)
        {
            // Runs one frame after a press, when the new line has no collider yet, so the collider
            // found by name belongs to the previous line; destroying its parent removes that line
            // too.
            GameObject r = GameObject.Find("Collider");
            if (r != null)
            {
                Destroy(r.gameObject);
                Destroy(r.transform.parent.gameObject);
                Destroy(r);
            }
            executar = false;
        }
    }

   
    
}
