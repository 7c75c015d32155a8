/*
 * Stand-in for the AppWarp multiplayer client's listener interfaces: the callbacks the in-process server
 * stand-in (WarpClient.cs) delivers, which AssemblyCSharp.Listener implements.
 */
using com.shephertz.app42.gaming.multiplayer.client.events;

namespace com.shephertz.app42.gaming.multiplayer.client.listener
{
    public interface ConnectionRequestListener
    {
        void onConnectDone(ConnectEvent eventObj);
    }

    public interface LobbyRequestListener
    {
        void onJoinLobbyDone(LobbyEvent eventObj);
    }

    public interface ZoneRequestListener
    {
        void onGetAllRoomsDone(AllRoomsEvent eventObj);
        void onCreateRoomDone(RoomEvent eventObj);
    }

    public interface RoomRequestListener
    {
        void onGetLiveRoomInfoDone(LiveRoomInfoEvent eventObj);
        void onJoinRoomDone(RoomEvent eventObj);
        void onSubscribeRoomDone(RoomEvent eventObj);
    }

    public interface ChatRequestListener
    {
        void onSendChatDone(byte result);
    }

    /// <summary>
    /// This stub declares no callbacks, unlike AppWarp's interface, which declares the answer to
    /// sending an update.
    /// </summary>
    public interface UpdateRequestListener
    {
    }

    public interface NotifyListener
    {
        void onUserJoinedRoom(RoomData eventObj, string username);
        void onChatReceived(ChatEvent eventObj);
    }

    public interface TurnBasedRoomListener
    {
    }
}
