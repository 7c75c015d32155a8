/*
 * Stand-in for the AppWarp multiplayer client's event types: what the in-process server stand-in
 * (WarpClient.cs) hands to the listeners. getResult() == 0 is success.
 */
namespace com.shephertz.app42.gaming.multiplayer.client.events
{
    public class RoomData
    {
        readonly string id;
        readonly int maxUsers;

        internal RoomData(string id, int maxUsers)
        {
            this.id = id;
            this.maxUsers = maxUsers;
        }

        public string getId()
        {
            return id;
        }

        public int getMaxUsers()
        {
            return maxUsers;
        }
    }

    public class LobbyData
    {
    }

    public class ConnectEvent
    {
        readonly byte result;

        internal ConnectEvent(byte result)
        {
            this.result = result;
        }

        public byte getResult()
        {
            return result;
        }
    }

    public class LobbyEvent
    {
        readonly byte result;

        internal LobbyEvent(byte result)
        {
            this.result = result;
        }

        public byte getResult()
        {
            return result;
        }
    }

    public class RoomEvent
    {
        readonly byte result;
        readonly RoomData data;

        internal RoomEvent(byte result, RoomData data)
        {
            this.result = result;
            this.data = data;
        }

        public byte getResult()
        {
            return result;
        }

        public RoomData getData()
        {
            return data;
        }
    }

    public class AllRoomsEvent
    {
        readonly byte result;
        readonly string[] roomIds;

        internal AllRoomsEvent(byte result, string[] roomIds)
        {
            this.result = result;
            this.roomIds = roomIds;
        }

        public byte getResult()
        {
            return result;
        }

        public string[] getRoomIds()
        {
            return roomIds;
        }
    }

    public class LiveRoomInfoEvent
    {
        readonly byte result;
        readonly RoomData data;
        readonly string[] joinedUsers;

        internal LiveRoomInfoEvent(byte result, RoomData data, string[] joinedUsers)
        {
            this.result = result;
            this.data = data;
            this.joinedUsers = joinedUsers;
        }

        public byte getResult()
        {
            return result;
        }

        public RoomData getData()
        {
            return data;
        }

        // null while nobody is in the room.
        public string[] getJoinedUsers()
        {
            return joinedUsers;
        }
    }

    /// <summary>
    /// This stub always reports success (0) and an empty room list, while AppWarp's event carries
    /// the server's result and the rooms that matched.
    /// </summary>
    public class MatchedRoomsEvent
    {
        public byte getResult()
        {
            return 0;
        }

        public RoomData[] getRoomsData()
        {
            return new RoomData[0];
        }
    }

    public class ChatEvent
    {
        readonly string sender;
        readonly string message;

        internal ChatEvent(string sender, string message)
        {
            this.sender = sender;
            this.message = message;
        }

        public string getSender()
        {
            return sender;
        }

        public string getMessage()
        {
            return message;
        }
    }

    /// <summary>
    /// The sender is always null in this stub, whereas AppWarp's move event names the user who made
    /// the move.
    /// </summary>
    public class MoveEvent
    {
        public string getSender()
        {
            return null;
        }
    }

    /// <summary>
    /// The result is always 0 here and in LiveUserInfoEvent, whereas AppWarp's events carry the
    /// server's result code.
    /// </summary>
    public class AllUsersEvent
    {
        public byte getResult()
        {
            return 0;
        }
    }

    public class LiveUserInfoEvent
    {
        public byte getResult()
        {
            return 0;
        }
    }

    public class UpdateEvent
    {
    }
}
