/*
 * Controls this player's ship in the multiplayer scene and links it to the other player through
 * the AppWarp client. Start names the player (username), registers an AssemblyCSharp.Listener for
 * the client's connection, lobby, zone, room, chat and notification events and connects; the
 * Listener then finds or creates a room and joins it. Each frame the client delivers its events,
 * the ship moves toward a held finger at velocidade units a second, and every intervalo seconds
 * its position and speed go out through Listener.sendMsg as {"x","y","z","velocity"} JSON.
 * movePlayer, called by the Listener for another player's message, puts outroJogador there.
 * textoDebug shows the Listener's log.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using AssemblyCSharp;
using com.shephertz.app42.gaming.multiplayer.client;

public class Controle2D : MonoBehaviour
{
    public static string username;

    public string apiKey;
    public string secretKey;
    public GameObject outroJogador;
    public Text textoDebug;
    public float velocidade = 10f;
    public float intervalo = 0.1f;
    public float velocidadeOutro;

    private static Controle2D controle;
    private Listener listener;
    private float tempo_envio;
    private Vector3 posicao_envio;

    void Start()
    {
        controle = this;
        username = System.DateTime.UtcNow.Ticks.ToString();
        listener = new Listener();
        posicao_envio = transform.position;

        WarpClient.Initialize(apiKey, secretKey);
        WarpClient.GetInstance().AddConnectionRequestListener(listener);
        WarpClient.GetInstance().AddLobbyRequestListener(listener);
        WarpClient.GetInstance().AddZoneRequestListener(listener);
        WarpClient.GetInstance().AddRoomRequestListener(listener);
        WarpClient.GetInstance().AddChatRequestListener(listener);
        WarpClient.GetInstance().AddNotificationListener(listener);
        WarpClient.GetInstance().Connect(username);
    }

    void Update()
    {
        WarpClient.GetInstance().Update();
        textoDebug.text = listener.getDebug();

        if (Input.GetMouseButton(0))
        {
            Vector3 alvo = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            alvo.z = transform.position.z;
            transform.position = Vector3.MoveTowards(transform.position, alvo, velocidade * Time.deltaTime);
        }

        tempo_envio += Time.deltaTime;
        if (tempo_envio >= intervalo)
        {
            // The speed is the average since the last message.
            float velocity = Vector3.Distance(posicao_envio, transform.position) / tempo_envio;
            listener.sendMsg("{\"x\":" + Numero(transform.position.x) + ",\"y\":" + Numero(transform.position.y)
                + ",\"z\":" + Numero(transform.position.z) + ",\"velocity\":" + Numero(velocity) + "}");
            posicao_envio = transform.position;
            tempo_envio = 0;
        }
    }

    string Numero(float valor)
    {
        return valor.ToString(CultureInfo.InvariantCulture);
    }

    public static void movePlayer(float x, float y, float z, float velocity)
    {
        controle.outroJogador.transform.position = new Vector3(x, y, z);
        controle.velocidadeOutro = velocity;
    }
}
