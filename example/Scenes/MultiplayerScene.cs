/*
 * The scene "Multiplayer" (a prototype): this player's ship (Controle2D, moved toward a held finger), the other
 * player's ship (outroJogador) that the AppWarp Listener moves, and the Listener's log in textoDebug. The
 * AppWarp server is the in-process stand-in, fresh for each load; Peer plays the other player on it.
 */
using System.Globalization;
using UnityEngine;
using com.shephertz.app42.gaming.multiplayer.client;

public static class MultiplayerScene
{
    static WarpClient peer;

    public static void Build()
    {
        WarpHost.Reset();
        peer = null;

        Kit.Camera();
        var controle = Kit.Obj("Controle2D", null, "Player", new Vector3(0, -5)).AddComponent<Controle2D>();
        controle.gameObject.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("Controle2D");
        controle.apiKey = "YOUR_API_KEY";
        controle.secretKey = "YOUR_SECRET_KEY";
        controle.outroJogador = Kit.Obj("outroJogador", null, null, new Vector3(0, 5));
        controle.outroJogador.AddComponent<SpriteRenderer>().sprite = Kit.Sprite("outroJogador");
        controle.textoDebug = Kit.Text("textoDebug", Kit.Canvas());
    }

    // The other player: a second client of the server joins the room this player is in (once it has one) and sends
    // a move to (x, y) as the JSON that Controle2D sends.
    public static void Peer(float x, float y)
    {
        if (peer == null)
        {
            peer = WarpHost.NewClient();
            peer.Connect("peer");
        }
        string room = WarpHost.JoinedRoom(WarpClient.GetInstance());
        if (WarpHost.JoinedRoom(peer) != room)
        {
            peer.JoinRoom(room);
        }
        peer.SendChat("{\"x\":" + x.ToString(CultureInfo.InvariantCulture) + ",\"y\":" + y.ToString(CultureInfo.InvariantCulture)
            + ",\"z\":0,\"velocity\":0}");
        // Nobody listens on this client: its answers are dropped.
        peer.Update();
    }
}
