// Stand-in for the Google Play Games plugin (GoogleGPGS, GoogleGPGSAgent and the info classes that
// its events carry), whose service can't be had here. Its match is the local player p1 and one peer
// p2, who always accepts and mirrors every reliable message back. Events are raised at once.
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 67, 649

public class GooglePlayerInfo
{
    public string id, userName, firstName, middleName, lastName, name, gender, email, locale, birthday, link, country, state, city, profilePicture;
}

public class GoogleLeaderboardInfo
{
    public string leaderboardId, displayName, iconImageUri;
    public int scoreOrder;
}

public class GoogleScoreInfo
{
    public string playerId, displayName, displayRank, displayScore, scoreHolderIconImageUri, scoreHolderHiResImageUri;
    public long rank, rawScore, timestampMillis;
}

public class GoogleAchievementInfo
{
    public string achievementId, name, description, formattedTotalSteps, formattedCurrentSteps, playerId, unlockedImageUri, revealedImageUri;
    public int type, state, totalSteps, currentSteps;
    public long lastUpdatedTimestamp;
}

public class GoogleParticipant
{
    public string participantId, displayName, iconImageUri, hiResImageUri;
    public int status;
    public bool isConnected;
}

public class CloudDataResult
{
    public int stateKey;
    public bool hasConflict;
    public byte[] localData, serverData;
    public string resolvedVersion;
}

public class GoogleGPGS
{
    private static GoogleGPGS instance;

    public static GoogleGPGS Instance()
    {
        if (instance == null)
            instance = new GoogleGPGS();
        return instance;
    }

    public void StartQuickGame(int minOpponents, int maxOpponents, int variant)
    {
        GoogleGPGSAgent.QuickGame();
    }

    public void InvitePlayersToRoom(int minOpponents, int maxOpponents)
    {
        GoogleGPGSAgent.Invite();
    }

    public void BroadcastReliableMessage(string roomId, byte[] data)
    {
        GoogleGPGSAgent.Broadcast(roomId, data);
    }

    public void LeaveRoom(string roomId)
    {
        GoogleGPGSAgent.Leave(roomId);
    }
}

/// <summary>The plugin's static events, and the match behind them (events are raised only here).</summary>
public class GoogleGPGSAgent
{
    public static event Action OnInitializationCompleted;
    public static event Action<string> OnInitializationFailed;
    public static event Action OnUserLoggedIn;
    public static event Action<string> OnUserFailedToLogIn;
    public static event Action OnUserLoggedOut;
    public static event Action<GooglePlayerInfo> OnUserInfoArrived;
    public static event Action<string> OnFailedToGetUserInfo;
    public static event Action<string, GoogleLeaderboardInfo> OnLeaderboardMetadataLoaded;
    public static event Action<string, string> OnFailedToLoadLeaderboardMetadata;
    public static event Action<string, List<GoogleScoreInfo>> OnLeaderboardScoresLoaded;
    public static event Action<string, string> OnFailedToLoadLeaderboardScores;
    public static event Action<string, GoogleScoreInfo> OnCurrentPlayerLeaderboardScoreLoaded;
    public static event Action<string, string> OnFailedToLoadCurrentPlayerLeaderboardScore;
    public static event Action<List<GoogleAchievementInfo>> OnAchievementsLoaded;
    public static event Action<string> OnFailedToLoadAchievements;
    public static event Action OnLeaderboardsDismissed;
    public static event Action<string> OnFailedToShowLeaderboards;
    public static event Action OnAchievementsDismissed;
    public static event Action<string> OnFailedToShowAchievements;
    public static event Action<string> OnScoreSubmitted;
    public static event Action<string, string> OnFailedToSubmitScore;
    public static event Action<string> OnAchievementUnlocked;
    public static event Action<string, string> OnFailedToUnlockAchievement;
    public static event Action<string> OnAchievementIncremented;
    public static event Action<string, string> OnFailedToIncrementAchievement;
    public static event Action<string, string, string> OnInvitationReceived;
    public static event Action<string> OnInvitationAccepted;
    public static event Action<string> OnInvitationDeclined;
    public static event Action<string> OnInvitationRemoved;
    public static event Action OnInvitationInboxDismissed;
    public static event Action<string> OnFailedToShowInvitationInbox;
    public static event Action OnQuickGameStarted;
    public static event Action<string> OnFailedToStartQuickGame;
    public static event Action<List<string>> OnPlayersInvitedToRoom;
    public static event Action<string> OnFailedToInvitePlayersToRoom;
    public static event Action<string, List<GoogleParticipant>> OnConnectedToRoom;
    public static event Action<string, List<GoogleParticipant>> OnDisconnectedFromRoom;
    public static event Action<string, List<GoogleParticipant>, List<string>> OnPeerDeclined;
    public static event Action<string, List<GoogleParticipant>, List<string>> OnPeerInvitedToRoom;
    public static event Action<string, List<GoogleParticipant>, List<string>> OnPeerJoined;
    public static event Action<string, List<GoogleParticipant>, List<string>> OnPeerLeft;
    public static event Action<string, List<GoogleParticipant>, List<string>> OnPeersConnected;
    public static event Action<string, List<GoogleParticipant>, List<string>> OnPeersDisconnected;
    public static event Action<string> OnP2PConnected;
    public static event Action<string> OnP2PDisconnected;
    public static event Action<string, List<GoogleParticipant>> OnRoomAutoMatching;
    public static event Action<string, List<GoogleParticipant>> OnRoomConnecting;
    public static event Action OnGameReadyToStart;
    public static event Action<string> OnReliabeMessageBroadcasted;
    public static event Action<string, string> OnFailedToBroadcastReliableMessage;
    public static event Action<string, string> OnReliableMessageSent;
    public static event Action<string, string, string> OnFailedToSendReliableMessage;
    public static event Action<string> OnUnreliableMessageBroadcasted;
    public static event Action<string, string> OnFailedToBroadcastUnreliableMessage;
    public static event Action<string, List<string>> OnUnreliableMessageSent;
    public static event Action<string, List<string>, string> OnFailedToSendUnreliableMessage;
    public static event Action<string, byte[]> OnMessageReceived;
    public static event Action<int, CloudDataResult> OnDataSavedToCloud;
    public static event Action<int, string> OnFailedToSaveDataToCloud;
    public static event Action<int, CloudDataResult> OnDataLoadedFromCloud;
    public static event Action<int, string> OnFailedToLoadDataFromCloud;
    public static event Action<int, string> OnCloudSaveConflictResolved;
    public static event Action<int, string, string> OnFailedToResolveCloudSaveConflict;

    private static int rooms;
    private static string openRoom;

    /// <summary>Debug logging is on when the environment variable GPGS_DEBUG is 1.</summary>
    public static void RetrieveDebugMode(ref bool debug)
    {
        debug = Environment.GetEnvironmentVariable("GPGS_DEBUG") == "1";
    }

    /// <summary>The first object is kept across level loads; a later one is a duplicate and leaves.</summary>
    public static void RetainGameObject(ref bool found, GameObject obj, string name)
    {
        if (found)
        {
            UnityEngine.Object.Destroy(obj);
            return;
        }
        found = true;
        UnityEngine.Object.DontDestroyOnLoad(obj);
    }

    internal static void QuickGame()
    {
        string room = NewRoom();
        OnQuickGameStarted?.Invoke();
        OnRoomAutoMatching?.Invoke(room, Players(1));
        OnConnectedToRoom?.Invoke(room, Players(2));
        OnPeersConnected?.Invoke(room, Players(2), new List<string> { "p2" });
        OnGameReadyToStart?.Invoke();
    }

    internal static void Invite()
    {
        OnPlayersInvitedToRoom?.Invoke(new List<string> { "p2" });
        string room = NewRoom();
        OnRoomConnecting?.Invoke(room, Players(1));
        OnConnectedToRoom?.Invoke(room, Players(2));
        OnPeerJoined?.Invoke(room, Players(2), new List<string> { "p2" });
        OnGameReadyToStart?.Invoke();
    }

    internal static void Broadcast(string roomId, byte[] data)
    {
        if (openRoom == null || roomId != openRoom)
        {
            OnFailedToBroadcastReliableMessage?.Invoke(roomId, "room " + roomId + " is not open");
            return;
        }
        OnReliabeMessageBroadcasted?.Invoke(roomId);
        OnMessageReceived?.Invoke("p2", data);
    }

    internal static void Leave(string roomId)
    {
        if (roomId == openRoom)
            openRoom = null;
        OnDisconnectedFromRoom?.Invoke(roomId, Players(2));
    }

    private static string NewRoom()
    {
        rooms++;
        openRoom = "room" + rooms;
        return openRoom;
    }

    /// <summary>p1, then p2 when count is 2.</summary>
    private static List<GoogleParticipant> Players(int count)
    {
        List<GoogleParticipant> players = new List<GoogleParticipant>();
        for (int i = 1; i <= count; i++)
            players.Add(new GoogleParticipant { participantId = "p" + i, displayName = "p" + i, isConnected = true });
        return players;
    }
}
