using UnityEngine;
using UnityEngine.EventSystems;

public class Controle_botoes : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool clicado;

    public void OnPointerDown(PointerEventData eventData) {
        clicado=true;
    }

    public void OnPointerUp(PointerEventData eventData) {
        clicado=false;
    }
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
