/*
 * Points at a hostile that is off screen. Each frame the arrow sits at the edge of the camera's
 * view, margem units inside it, on the line from obj_centro toward the target, and turns its x
 * axis toward the target; while the target is on screen the arrow's renderer is hidden. The
 * spawner sets target and obj_centro right after Instantiate; once the target is gone the arrow
 * waits for GeneralManager to remove it.
 */
using UnityEngine;

public class Targetindicator : MonoBehaviour
{
    public Transform target;
    public GameObject obj_centro;
    public float margem = 1f;

    void Update()
    {
        if (target == null || obj_centro == null)
        {
            return;
        }

        Camera cam = Camera.main;
        Vector3 viewPos = cam.WorldToViewportPoint(target.position);
        bool na_tela = viewPos.x >= 0 && viewPos.x <= 1 && viewPos.y >= 0 && viewPos.y <= 1;
        GetComponentInChildren<Renderer>().enabled = !na_tela;
        if (na_tela)
        {
            return;
        }

        // The view's edges, pulled in by the margin, around the camera's position.
        float altura = cam.orthographicSize - margem;
        float largura = cam.orthographicSize * cam.aspect - margem;
        Vector2 minimo = new Vector2(cam.transform.position.x - largura, cam.transform.position.y - altura);
        Vector2 maximo = new Vector2(cam.transform.position.x + largura, cam.transform.position.y + altura);

        Vector2 centro = obj_centro.transform.position;
        centro.x = Mathf.Clamp(centro.x, minimo.x, maximo.x);
        centro.y = Mathf.Clamp(centro.y, minimo.y, maximo.y);
        Vector2 direcao = (Vector2)target.position - centro;

        // The fraction of the way to the target at which the line leaves the view.
        float fracao = 1f;
        if (direcao.x != 0)
        {
            fracao = Mathf.Min(fracao, ((direcao.x > 0 ? maximo.x : minimo.x) - centro.x) / direcao.x);
        }
        if (direcao.y != 0)
        {
            fracao = Mathf.Min(fracao, ((direcao.y > 0 ? maximo.y : minimo.y) - centro.y) / direcao.y);
        }

        Vector2 borda = centro + direcao * fracao;
        transform.position = new Vector3(borda.x, borda.y, transform.position.z);
        transform.rotation = Quaternion.Euler(0, 0, Mathf.Atan2(direcao.y, direcao.x) * Mathf.Rad2Deg);
    }
}
