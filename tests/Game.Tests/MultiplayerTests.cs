// The multiplayer scene's Controle2D and its AppWarp Listener on the in-process server stand-in, with
// a second client as the other player; then the Listener's choice of room and its skipping of its own messages.
using com.shephertz.app42.gaming.multiplayer.client;
using com.shephertz.app42.gaming.multiplayer.client.events;
using com.shephertz.app42.gaming.multiplayer.client.listener;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MultiplayerTests
{
    /// <summary>
    /// Reads the scene's "textoDebug" label, where the tests look for each network callback name
    /// followed by its result code, such as "onConnectDone : 0".
    /// </summary>
    static string Debug => GameObject.Find("textoDebug").GetComponent<Text>().text;
    /// <summary>
    /// The object the scene moves to the other player's reported position; the tests compare it
    /// with the coordinates that player sent.
    /// </summary>
    static Vector3 Other => GameObject.Find("outroJogador").transform.position;

    /// <summary>
    /// TestHost.Start has to run before the scene loads, so each test calls this first and gets a
    /// fresh scene.
    /// </summary>
    static void Start()
    {
        TestHost.Start();
        Host.LoadScene("Multiplayer");
    }

    // A room another player made before this one connects, with that player in it or not.
    static string RoomOfAnotherPlayer(WarpClient other, bool joined)
    {
        var created = new Created();
        other.AddZoneRequestListener(created);
        other.Connect("other");
        other.CreateRoom("other", "other", 2, null, 0);
        other.Update();
        if (joined) other.JoinRoom(created.id);
        return created.id;
    }

    /// <summary>
    /// Keeps only the id of the room it sees created; the room list callback is ignored.
    /// </summary>
    class Created : ZoneRequestListener
    {
        public string id;
        public void onGetAllRoomsDone(AllRoomsEvent eventObj) { }
        public void onCreateRoomDone(RoomEvent eventObj) { id = eventObj.getData().getId(); }
    }

    [Fact]
    public void ConnectsCreatesAndJoinsARoomThenFollowsThePeersMoves()
    {
        Start();
        Host.Run(0.2f);
        Assert.Contains("onConnectDone : 0", Debug);
        Assert.Contains("onCreateRoomDone : 0", Debug);
        Assert.Contains("onJoinRoomDone : 0", Debug);

        // A peer reports position 3, 4; one step later outroJogador must stand at (3, 4, 0) and
        // the join must appear in the debug text.
        MultiplayerScene.Peer(3, 4);
        Host.Step();
        Assert.Equal(new Vector3(3, 4, 0), Other);
        Assert.Contains("onUserJoinedRoom : peer", Debug);
        Assert.DoesNotContain(TestHost.Output, line => line.StartsWith("error:"));
    }

    [Fact]
    public void JoinsARoomHoldingPlayersInsteadOfCreatingOne()
    {
        Start();
        var other = WarpHost.NewClient();
        // With joined true the listed room already holds one player, so the scene's client is
        // expected to join it rather than create its own.
        string room = RoomOfAnotherPlayer(other, true);
        Host.Run(0.2f);
        // WarpClient.GetInstance() is the scene's client, separate from the clients that
        // WarpHost.NewClient makes.
        Assert.Equal(room, WarpHost.JoinedRoom(WarpClient.GetInstance()));
        Assert.DoesNotContain("onCreateRoomDone", Debug);

        // The chat body is JSON with x, y, z and velocity; only the position is checked, as (-2,
        // 1, 0).
        other.SendChat("{\"x\":-2,\"y\":1,\"z\":0,\"velocity\":5}");
        Host.Step();
        Assert.Equal(new Vector3(-2, 1, 0), Other);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void CreatesItsOwnRoomWhenTheListedOnesAreEmptyOrFull(bool full)
    {
        Start();
        string room = RoomOfAnotherPlayer(WarpHost.NewClient(), full);
        // The third client brings the room to 2 players, the maximum it was created with, so it
        // counts as full. With full false the room is empty instead.
        if (full)
        {
            var third = WarpHost.NewClient();
            third.Connect("third");
            third.JoinRoom(room);
        }
        Host.Run(0.2f);
        Assert.Contains("onCreateRoomDone : 0", Debug);
        Assert.NotNull(WarpHost.JoinedRoom(WarpClient.GetInstance()));
        Assert.NotEqual(room, WarpHost.JoinedRoom(WarpClient.GetInstance()));
    }

    [Fact]
    public void IgnoresItsOwnEchoedMoves()
    {
        Start();
        Host.Run(0.2f);
        // After the press Controle2D must have left (0, -5, 0), while outroJogador stays at (0, 5,
        // 0): the client's own moves, when they come back from the server, must not move the other
        // player.
        Host.Press(new Vector2(600, 1000));
        Host.Run(0.5f);
        Assert.NotEqual(new Vector3(0, -5, 0), GameObject.Find("Controle2D").transform.position);
        Assert.Equal(new Vector3(0, 5, 0), Other);
    }
}
