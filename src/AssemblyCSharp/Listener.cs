/*
 * Receives AppWarp client callbacks, finds or creates a room, then relays other players' moves
 * that arrive as chat. After a successful connect it lists all rooms and asks for live info on
 * each. Once every answer has arrived, it joins the last room that reported a joined-user list and
 * a free place; if none did, it creates a room and joins that. A successful room join sets state
 * to 1, which sendMsg requires, and subscribes to the room so its chat reaches onChatReceived. Every callback
 * also adds a line to a debug text.
 */
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System;
using com.shephertz.app42.gaming.multiplayer.client.listener;
using com.shephertz.app42.gaming.multiplayer.client.events;
using UnityEngine;
using com.shephertz.app42.gaming.multiplayer.client.SimpleJSON;
namespace AssemblyCSharp
{
    public class Listener : ConnectionRequestListener, LobbyRequestListener, ZoneRequestListener, RoomRequestListener, ChatRequestListener, UpdateRequestListener, NotifyListener, TurnBasedRoomListener
    {
        /// <summary>
        /// Becomes 1 once a lobby or room join has succeeded; sendMsg sends only then.
        /// </summary>
        int state;
        string debug = string.Empty,id_room;
        /// <summary>
        /// rooms_online counts listed rooms and rooms_verificadas counts live-info answers; Avalia
        /// runs when the two match.
        /// </summary>
        int rooms_online, rooms_verificadas, users_on_room;
        string room_to_connect;
        ArrayList lista = new ArrayList();
        bool achou_room = false;
        /// <summary>
        /// Prepends, so getDebug returns the newest message first; the text is never trimmed.
        /// </summary>
        void Log(string msg)
        {
            debug = msg + "\n" + debug;
        }
        public string getDebug()
        {
            return debug;
        }
        public void onLog(String message)
        {
            Log(message);
        }

        /// <summary>
        /// Outgoing moves go out as room chat, and receivers parse them in onChatReceived.
        /// </summary>
        public void sendMsg(string msg)
        {
            if (state == 1)
            {
                com.shephertz.app42.gaming.multiplayer.client.WarpClient.GetInstance().SendChat(msg);
            }
        }

        public void onConnectDone(ConnectEvent eventObj)
        {

            Log("onConnectDone : " + eventObj.getResult());
            // 0 is the success code checked throughout this class.
            if (eventObj.getResult() == 0)
            {
                com.shephertz.app42.gaming.multiplayer.client.WarpClient.GetInstance().GetAllRooms();
            }

        }

        public void onInitUDPDone(byte res)
        {

        }
        public void onDisconnectDone(ConnectEvent eventObj)
        {
            Log("onDisconnectDone : " + eventObj.getResult());
        }

        public void onJoinLobbyDone(LobbyEvent eventObj)
        {
            Log("onJoinLobbyDone : " + eventObj.getResult());
            if (eventObj.getResult() == 0)
            {
                state = 1;
            }
        }


        public void onLeaveLobbyDone(LobbyEvent eventObj)
        {
            Log("onLeaveLobbyDone : " + eventObj.getResult());
        }

        public void onSubscribeLobbyDone(LobbyEvent eventObj)
        {

            // Lobby path: a successful subscribe leads to JoinLobby, whose success in
            // onJoinLobbyDone also sets state to 1.
            Log("onSubscribeLobbyDone : " + eventObj.getResult());
            if (eventObj.getResult() == 0)
            {
                com.shephertz.app42.gaming.multiplayer.client.WarpClient.GetInstance().JoinLobby();
            }
            
        }

        public void onUnSubscribeLobbyDone(LobbyEvent eventObj)
        {
            Log("onUnSubscribeLobbyDone : " + eventObj.getResult());
        }

        public void onGetLiveLobbyInfoDone(LiveRoomInfoEvent eventObj)
        {
            Log("onGetLiveLobbyInfoDone : " + eventObj.getResult());
        }

        public void onDeleteRoomDone(RoomEvent eventObj)
        {
            Log("onDeleteRoomDone : " + eventObj.getResult());
        }

        public void onGetAllRoomsDone(AllRoomsEvent eventObj)
        {
            Log("onGetAllRoomsDone : " + eventObj.getResult());
            // With three room ids, for example, rooms_online becomes 3 and three live-info
            // requests go out; Avalia waits for the third answer in onGetLiveRoomInfoDone.
            // A failed listing carries no ids and counts as no rooms.
            for (int i = 0; eventObj.getRoomIds() != null && i < eventObj.getRoomIds().Length; i++)
            {
                rooms_online++;
                lista.Add(eventObj.getRoomIds()[i]);
            }

            Log("Array : " + lista.Count);
            for (int i = 0; i < lista.Count; i++)
            {
                
                // achou_room is only set inside the answers, so while this loop runs every listed
                // room gets a request.
                if (!achou_room)
                {
                    Log("Room ID : " + lista[i]);
                    room_to_connect = lista[i].ToString();
                    com.shephertz.app42.gaming.multiplayer.client.WarpClient.GetInstance().GetLiveRoomInfo(room_to_connect);
                }
                
            }

            // With no rooms no answers will come, so the decision is made at once, which ends in
            // creating a room.
            if (rooms_online == 0)
            {
                Avalia();
            }
        }
        

        /// <summary>
        /// Makes the final choice: create a room named with Controle2D.username when no listed room
        /// reported users, otherwise join id_room.
        /// </summary>
        public void Avalia()
        {
            if (!achou_room)
            {
               UnityEngine.Debug.Log("Passou aqui - novo");
                Log("Cria Room não achou : ");
                Log(Controle2D.username);
                 com.shephertz.app42.gaming.multiplayer.client.WarpClient.GetInstance().CreateRoom(Controle2D.username, "appwarptest", 2, null, 500);
                
            }

            if (achou_room)
            {
                UnityEngine.Debug.Log("Existente");
                Log("Room ID to Join : " + id_room);
                com.shephertz.app42.gaming.multiplayer.client.WarpClient.GetInstance().JoinRoom(id_room);
                

            }
        }

        public void onCreateRoomDone(RoomEvent eventObj)
        {
            Log("onCreateRoomDone : " + eventObj.getResult());
            if (eventObj.getResult() == 0)
            {
                // Stores the new room id so that the join below and the subscribe in
                // onJoinRoomDone use it.
                id_room = eventObj.getData().getId() + "";
                Log("ID room : " + eventObj.getData().getId() + "");
                com.shephertz.app42.gaming.multiplayer.client.WarpClient.GetInstance().JoinRoom(id_room);
                
            }
        }

        public void onGetOnlineUsersDone(AllUsersEvent eventObj)
        {
            Log("onGetOnlineUsersDone : " + eventObj.getResult());
        }

        public void onGetLiveUserInfoDone(LiveUserInfoEvent eventObj)
        {
            Log("onGetLiveUserInfoDone : " + eventObj.getResult());
        }

        public void onSetCustomUserDataDone(LiveUserInfoEvent eventObj)
        {
            Log("onSetCustomUserDataDone : " + eventObj.getResult());
        }

        public void onGetMatchedRoomsDone(MatchedRoomsEvent eventObj)
        {
            if (eventObj.getResult() == 0)
            {
                Log("GetMatchedRooms event received with success status");
                foreach (RoomData eventObject in eventObj.getRoomsData())
                {
                    Log("Room ID:" + eventObject.getId());
                }
            }
        }

        public void onSubscribeRoomDone(RoomEvent eventObj)
        {
            if (eventObj.getResult() == 0)
            {
            }
        }

        public void onUnSubscribeRoomDone(RoomEvent eventObj)
        {
            Log("onUnSubscribeRoomDone : " + eventObj.getResult());
        }

        public void onJoinRoomDone(RoomEvent eventObj)
        {
            if (eventObj.getResult() == 0)
            {
                state = 1;
                // Subscribing makes this client receive the room's chat, which carries the moves.
                com.shephertz.app42.gaming.multiplayer.client.WarpClient.GetInstance().SubscribeRoom(id_room);
            }
            Log("onJoinRoomDone : " + eventObj.getResult());
            
        }

        public void onLockPropertiesDone(byte result)
        {
            Log("onLockPropertiesDone : " + result);
        }

        public void onUnlockPropertiesDone(byte result)
        {
            Log("onUnlockPropertiesDone : " + result);
        }

        public void onLeaveRoomDone(RoomEvent eventObj)
        {
            Log("onLeaveRoomDone : " + eventObj.getResult());
        }

        public void onGetLiveRoomInfoDone(LiveRoomInfoEvent eventObj)
        {
            Log("onGetLiveRoomInfoDone : " + eventObj.getResult());
            if (eventObj.getResult() == 0)
            {
                // A non-null user list with a free place marks the room as joinable; if several
                // rooms qualify, id_room keeps whichever answered last.
                string[] joinedUsrs = eventObj.getJoinedUsers();
                if (joinedUsrs != null && joinedUsrs.Length < eventObj.getData().getMaxUsers())
                {
                    users_on_room = joinedUsrs.Length;
                    Log("JoinedUsers : " + users_on_room);
                    id_room = eventObj.getData().getId() + "";
                    Log("Room to connect : " + id_room);
                    achou_room = true;
                }
                else
                {
                    users_on_room = 0;
                }
            }
            // Counted even for failed answers, so a failed query still lets the count reach
            // rooms_online and trigger Avalia.
            rooms_verificadas++;
            Log("Achou room : " + achou_room);
            if (rooms_online == rooms_verificadas)
            {
                Avalia();

            }
        }

        public void onSetCustomRoomDataDone(LiveRoomInfoEvent eventObj)
        {
            Log("onSetCustomRoomDataDone : " + eventObj.getResult());
        }

        public void onUpdatePropertyDone(LiveRoomInfoEvent eventObj)
        {
            if (eventObj.getResult() == 0)
            {
                Log("UpdateProperty event received with success status");
            }
            else
            {
                Log("Update Propert event received with fail status. Status is :" + eventObj.getResult().ToString());
            }
        }

        public void onSendChatDone(byte result)
        {

        }
        public void onSendPrivateChatDone(byte result)
        {
            Log("onSendPrivateChatDone : " + result);
        }
        public void onSendUpdateDone(byte result)
        {

        }
        public void onSendPrivateUpdateDone(byte result)
        {
            Log("onSendPrivateUpdateDone : " + result);
        }




        public void onRoomCreated(RoomData eventObj)
        {
            Log("onRoomCreated");
        }

        public void onPrivateUpdateReceived(String sender, byte[] update, bool fromUdp)
        {
            Log("onPrivateUpdate");
        }

        public void onRoomDestroyed(RoomData eventObj)
        {
            Log("onRoomDestroyed");
        }

        public void onUserLeftRoom(RoomData eventObj, String username)
        {
            Log("onUserLeftRoom : " + username);
        }

        public void onUserJoinedRoom(RoomData eventObj, String username)
        {
            Log("onUserJoinedRoom : " + username);
        }

        public void onUserLeftLobby(LobbyData eventObj, String username)
        {
            Log("onUserLeftLobby : " + username);
        }

        public void onUserJoinedLobby(LobbyData eventObj, String username)
        {
            Log("onUserJoinedLobby : " + username);
        }
        public void onUserChangeRoomProperty(RoomData roomData, String sender, Dictionary<string, object> properties, Dictionary<string, string> lockedPropertiesTable)
        {
            Log("onUserChangeRoomProperty : " + sender);
        }

        public void onPrivateChatReceived(String sender, string message)
        {
            Log("onPrivateChatReceived : " + sender);
        }

        public void onMoveCompleted(MoveEvent move)
        {
            Log("onMoveCompleted by : " + move.getSender());
        }
        public void onChatReceived(ChatEvent eventObj)
        {
            // Messages are JSON with x, y, z and velocity fields. The sender's own echoed chat is
            // skipped by comparing usernames, and other senders' values go to
            // Controle2D.movePlayer.
            var res = JSON.Parse(eventObj.getMessage());

            if (eventObj.getSender() != Controle2D.username)
            {
                Controle2D.movePlayer(res["x"].AsFloat, res["y"].AsFloat, res["z"].AsFloat, res["velocity"].AsFloat);
            }
            
        }

        public void onUpdatePeersReceived(UpdateEvent eventObj)
        {
            Log("onUpdatePeersReceived");
        }

        /// <summary>
        /// This overload receives only the changed properties and logs each key and value.
        /// </summary>
        public void onUserChangeRoomProperty(RoomData roomData, String sender, Dictionary<string, object> properties)
        {
            Log("Notification for User Changed Room Propert received");
            Log(roomData.getId());
            Log(sender);
            foreach (KeyValuePair<string, object> entry in properties)
            {
                Log("KEY:" + entry.Key);
                Log("VALUE:" + entry.Value.ToString());
            }
        }

        public void onUserPaused(String locid, bool isLobby, String username)
        {
            Log("onUserPaused");
        }

        public void onUserResumed(String locid, bool isLobby, String username)
        {
            Log("onUserResumed");
        }

        public void onGameStarted(String sender, String roomId, String nextTurn)
        {
            Log("onGameStarted");
        }

        public void onGameStopped(String sender, String roomId)
        {
            Log("onGameStopped");
        }

        public void onNextTurnRequest(String lastTurn)
        {
            Log("onNextTurnRequest");
        }

        /// <summary>
        /// The turn-based result callbacks from here down exist to satisfy TurnBasedRoomListener
        /// and take no action.
        /// </summary>
        public void onSendMoveDone(byte result)
        {

        }

        public void onStartGameDone(byte result)
        {

        }

        public void onStopGameDone(byte result)
        {

        }

        public void onSetNextTurnDone(byte result)
        {

        }

        public void onGetMoveHistoryDone(byte result, MoveEvent[] moves)
        {

        }

    }
}
