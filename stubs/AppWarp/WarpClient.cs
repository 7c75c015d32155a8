/*
 * Stand-in for the AppWarp multiplayer client: an in-process server shared by every client in the process
 * (rooms, joins, subscriptions, chat delivered to every subscriber of the room, the sender too). Requests
 * take effect at once; their answers and notifications are queued and delivered to the listeners by
 * Update(), which the game calls each frame, as Unity's client delivers events on the main thread.
 */
using System;
using System.Collections.Generic;
using com.shephertz.app42.gaming.multiplayer.client.events;
using com.shephertz.app42.gaming.multiplayer.client.listener;

namespace com.shephertz.app42.gaming.multiplayer.client
{
    public class WarpClient
    {
        const byte Success = 0, NotFound = 2, Refused = 4;

        internal string username;
        internal string joinedRoom;
        readonly List<Action> pending = new List<Action>();
        readonly List<ConnectionRequestListener> connectionListeners = new List<ConnectionRequestListener>();
        readonly List<LobbyRequestListener> lobbyListeners = new List<LobbyRequestListener>();
        readonly List<ZoneRequestListener> zoneListeners = new List<ZoneRequestListener>();
        readonly List<RoomRequestListener> roomListeners = new List<RoomRequestListener>();
        readonly List<ChatRequestListener> chatListeners = new List<ChatRequestListener>();
        readonly List<NotifyListener> notifyListeners = new List<NotifyListener>();

        internal WarpClient()
        {
        }

        public static void Initialize(string apiKey, string secretKey)
        {
            WarpHost.defaultClient = new WarpClient();
        }

        public static WarpClient GetInstance()
        {
            if (WarpHost.defaultClient == null)
            {
                WarpHost.defaultClient = new WarpClient();
            }
            return WarpHost.defaultClient;
        }

        public void AddConnectionRequestListener(ConnectionRequestListener listener) { connectionListeners.Add(listener); }
        public void AddLobbyRequestListener(LobbyRequestListener listener) { lobbyListeners.Add(listener); }
        public void AddZoneRequestListener(ZoneRequestListener listener) { zoneListeners.Add(listener); }
        public void AddRoomRequestListener(RoomRequestListener listener) { roomListeners.Add(listener); }
        public void AddChatRequestListener(ChatRequestListener listener) { chatListeners.Add(listener); }
        public void AddNotificationListener(NotifyListener listener) { notifyListeners.Add(listener); }

        // Delivers the answers and notifications queued before this call; those the listeners cause wait for the next one.
        public void Update()
        {
            var now = pending.ToArray();
            pending.RemoveRange(0, now.Length);
            foreach (var deliver in now)
            {
                deliver();
            }
        }

        public void Connect(string username)
        {
            this.username = username;
            var answer = new ConnectEvent(Success);
            Queue(() => connectionListeners.ForEach(listener => listener.onConnectDone(answer)));
        }

        public void JoinLobby()
        {
            var answer = new LobbyEvent(Success);
            Queue(() => lobbyListeners.ForEach(listener => listener.onJoinLobbyDone(answer)));
        }

        public void GetAllRooms()
        {
            var answer = new AllRoomsEvent(Success, WarpHost.rooms.ConvertAll(room => room.id).ToArray());
            Queue(() => zoneListeners.ForEach(listener => listener.onGetAllRoomsDone(answer)));
        }

        public void CreateRoom(string name, string owner, int maxUsers, Dictionary<string, object> tableProperties, int turnTime)
        {
            var room = new WarpHost.Room((++WarpHost.lastRoomId).ToString(), maxUsers);
            WarpHost.rooms.Add(room);
            var answer = new RoomEvent(Success, new RoomData(room.id, room.maxUsers));
            Queue(() => zoneListeners.ForEach(listener => listener.onCreateRoomDone(answer)));
        }

        public void GetLiveRoomInfo(string roomId)
        {
            var room = WarpHost.Find(roomId);
            var answer = room == null
                ? new LiveRoomInfoEvent(NotFound, null, null)
                : new LiveRoomInfoEvent(Success, new RoomData(room.id, room.maxUsers), room.joinedUsers.Count == 0 ? null : room.joinedUsers.ToArray());
            Queue(() => roomListeners.ForEach(listener => listener.onGetLiveRoomInfoDone(answer)));
        }

        public void JoinRoom(string roomId)
        {
            var room = WarpHost.Find(roomId);
            byte result = room == null ? NotFound : room.joinedUsers.Count >= room.maxUsers ? Refused : Success;
            if (result == Success)
            {
                var user = username;
                room.joinedUsers.Add(user);
                joinedRoom = room.id;
                foreach (var subscriber in room.subscribers)
                {
                    subscriber.Queue(() => subscriber.notifyListeners.ForEach(listener => listener.onUserJoinedRoom(new RoomData(room.id, room.maxUsers), user)));
                }
            }
            var answer = new RoomEvent(result, room == null ? null : new RoomData(room.id, room.maxUsers));
            Queue(() => roomListeners.ForEach(listener => listener.onJoinRoomDone(answer)));
        }

        public void SubscribeRoom(string roomId)
        {
            var room = WarpHost.Find(roomId);
            if (room != null && !room.subscribers.Contains(this))
            {
                room.subscribers.Add(this);
            }
            var answer = new RoomEvent(room == null ? NotFound : Success, room == null ? null : new RoomData(room.id, room.maxUsers));
            Queue(() => roomListeners.ForEach(listener => listener.onSubscribeRoomDone(answer)));
        }

        // Sent to the room this client has joined: every subscriber of it receives the message, the sender too.
        public void SendChat(string message)
        {
            var room = WarpHost.Find(joinedRoom);
            if (room != null)
            {
                var chat = new ChatEvent(username, message);
                foreach (var subscriber in room.subscribers)
                {
                    subscriber.Queue(() => subscriber.notifyListeners.ForEach(listener => listener.onChatReceived(chat)));
                }
            }
            byte result = room == null ? NotFound : Success;
            Queue(() => chatListeners.ForEach(listener => listener.onSendChatDone(result)));
        }

        void Queue(Action deliver)
        {
            pending.Add(deliver);
        }
    }

    // Host-only controls of the AppWarp stand-in (not part of the client's API): the in-process server, cleared by
    // Host.Reset(), and its other clients.
    public static class WarpHost
    {
        internal class Room
        {
            internal readonly string id;
            internal readonly int maxUsers;
            internal readonly List<string> joinedUsers = new List<string>();
            internal readonly List<WarpClient> subscribers = new List<WarpClient>();

            internal Room(string id, int maxUsers)
            {
                this.id = id;
                this.maxUsers = maxUsers;
            }
        }

        internal static readonly List<Room> rooms = new List<Room>();
        internal static int lastRoomId;
        internal static WarpClient defaultClient;

        static WarpHost()
        {
            UnityEngine.Host.Resetting += Reset;
        }

        // Another client of the same server, as a second player's device would have.
        public static WarpClient NewClient()
        {
            return new WarpClient();
        }

        // The id of the room the client has joined, or null.
        public static string JoinedRoom(WarpClient client)
        {
            return client.joinedRoom;
        }

        // An empty server, and a new default client for WarpClient.GetInstance().
        public static void Reset()
        {
            rooms.Clear();
            lastRoomId = 0;
            defaultClient = null;
        }

        internal static Room Find(string roomId)
        {
            return rooms.Find(room => room.id == roomId);
        }
    }
}
