/*
 * Connects one Unity scene object to the static GoogleGPGSAgent events and uses them to send a
 * car's pose between the players in a room. OnEnable subscribes a handler to every event listed
 * and OnDisable removes the same set; most handlers only log, and only when debug mode is on. The
 * room callbacks store the room id and set baglimi, and OnGameReadyToStart turns on a full-screen
 * loading box and loads scene "m1". Once that scene is loaded, Update schedules veriyolla to
 * broadcast the "car" object's pose as a 24-character text, and OnMessageReceived parses the same
 * layout to move the "Finish" object. When the scene changes away from "m1", Update leaves the
 * room, stops the schedule and resets the per-match flags.
 */
using System;
using System.Text;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// As a MonoBehaviour, Unity calls Awake, OnEnable, Update, OnGUI and OnDisable on this class by
/// name; none of them is called from code shown here.
/// </summary>
public class GoogleGPGSListener : MonoBehaviour {

	/// <summary>
	/// Public, so Unity serializes it and it can be set in the inspector; OnGUI applies it on every
	/// GUI pass.
	/// </summary>
	public GUISkin menuSkin; 
	/// <summary>
	/// Overwritten by several callbacks with fixed status words, and by OnMessageReceived with the
	/// full text of each incoming message, so it holds whichever of these came last.
	/// </summary>
	private string kelime = "null"; 
	int sayi; 
	/// <summary>
	/// Room id from the most recent of OnConnectedToRoom, OnRoomAutoMatching or OnRoomConnecting.
	/// It stays null until one of them fires. veriyolla broadcasts to this room, and Update and
	/// Leave leave it.
	/// </summary>
	private string roomId1; 
	/// <summary>
	/// Set to the id of the last entry in the participant list of the latest room callback; an
	/// empty list leaves the previous value in place.
	/// </summary>
	private string participantId1; 
	/// <summary>
	/// Set to true by the three room callbacks and back to false only by Update's teardown when the
	/// scene is no longer "m1". Update will not start the broadcast schedule while it is false, and
	/// veriyolla sends nothing while it is false.
	/// </summary>
	private bool baglimi = false; 
	/// <summary>
	/// Filled by GoogleGPGSAgent.RetrieveDebugMode in Awake; when it is false, every log line in
	/// the handlers is skipped.
	/// </summary>
	private bool _debug = false; 
	/// <summary>
	/// The local object tagged "car", whose pose veriyolla sends. It is looked up once per match
	/// and the cached reference is then reused.
	/// </summary>
	private GameObject buaraba;
	/// <summary>
	/// The object tagged "Finish" that received poses are applied to. It is looked up once per
	/// match in OnMessageReceived.
	/// </summary>
	private GameObject digeraraba;
	/// <summary>
	/// The last 24-character pose text built by veriyolla, kept in a field between calls.
	/// </summary>
	private string buarabayeri;
	/// <summary>
	/// Holds 0 or 1. It is 0 until veriyolla has looked up buaraba in this match, and Update's
	/// teardown sets it back to 0 so the next match repeats the lookup.
	/// </summary>
	int bikerebu=0;
	/// <summary>
	/// Holds 0 or 1. It is 0 until OnMessageReceived has looked up digeraraba in this match, and it
	/// is reset together with bikerebu.
	/// </summary>
	int bikerediger=0;
	/// <summary>
	/// Holds 0 or 1. It is 1 while the veriyolla schedule runs, so Update starts it only once per
	/// match and stops it only once.
	/// </summary>
	int bikereacilis=0;
	/// <summary>
	/// While true, OnGUI covers the whole screen with the loading box. OnGameReadyToStart sets it,
	/// and the first veriyolla call that finds the car clears it, as does Update's teardown.
	/// </summary>
	private bool hazir;
	/// <summary>
	/// Static, so one value is shared by every instance of this class in the running app. It is
	/// passed by ref so that RetainGameObject can read it and write it back.
	/// </summary>
	private static bool _instanceFound = false;
	// Use this for initialization 

	void Awake () {
		// Runs in Awake, which Unity calls before OnEnable on the same object, so _debug already
		// holds its final value when the handlers are subscribed. If the call leaves it unchanged,
		// the field keeps its initial value of false.
		GoogleGPGSAgent.RetrieveDebugMode(ref _debug);
		GoogleGPGSAgent.RetainGameObject(ref _instanceFound, this.gameObject, this.GetType().ToString());
		// The returned object is discarded here; later code calls Instance() again each time it
		// needs it.
		GoogleGPGS.Instance();
	}
	
	// Update is called once per frame
	void Update () {
		// Fires on the first frame where scene "m1" is loaded, a room callback has set baglimi,
		// and no schedule is running yet. With the 0.2 s repeat, veriyolla runs about five times
		// per second. Setting bikereacilis to 1 right after the call stops later frames from
		// adding another schedule on top of it.
		if (bikereacilis == 0 && baglimi == true && Application.loadedLevelName.Equals("m1")) {
			InvokeRepeating("veriyolla",1f,0.2f); //1f is how much time between the first one happening and the repeating starts 
			bikereacilis = 1;
		}
		// Teardown when a match scene is left. It leaves the room with roomId1 and cancels the
		// schedule by the same method-name string, then clears every per-match flag. With bikerebu
		// and bikerediger back at 0, the next match looks up its car objects again. With baglimi
		// false, the schedule does not restart until a room callback fires again.
		if (bikereacilis == 1 && !Application.loadedLevelName.Equals("m1")) {
			GoogleGPGS.Instance().LeaveRoom(roomId1);
			CancelInvoke("veriyolla");
			baglimi = false;
			bikereacilis = 0;
			bikerebu = 0;
			bikerediger = 0;
			hazir = false;
		}
	} 

	void Start () {
	} 

	/// <summary>
	/// Each += here has a matching -= in OnDisable. The events are reached through the type name,
	/// so a delegate left attached would keep this component referenced and still be called after
	/// it was disabled. Because OnDisable removes them all, disabling and re-enabling the object
	/// attaches each handler only once.
	/// </summary>
	void OnEnable() {
		GoogleGPGSAgent.OnInitializationCompleted += OnInitializationCompleted;
		GoogleGPGSAgent.OnInitializationFailed += OnInitializationFailed;
		
		GoogleGPGSAgent.OnUserLoggedIn += OnUserLoggedIn;
		GoogleGPGSAgent.OnUserFailedToLogIn += OnUserFailedToLogIn;
		GoogleGPGSAgent.OnUserLoggedOut += OnUserLoggedOut;
		
		GoogleGPGSAgent.OnUserInfoArrived += OnUserInfoArrived;
		GoogleGPGSAgent.OnFailedToGetUserInfo += OnFailedToGetUserInfo;
		
		GoogleGPGSAgent.OnLeaderboardMetadataLoaded += OnLeaderboardMetadataLoaded;
		GoogleGPGSAgent.OnFailedToLoadLeaderboardMetadata += OnFailedToLoadLeaderboardMetadata;
		
		GoogleGPGSAgent.OnLeaderboardScoresLoaded += OnLeaderboardScoresLoaded;
		GoogleGPGSAgent.OnFailedToLoadLeaderboardScores += OnFailedToLoadLeaderboardScores;
		
		GoogleGPGSAgent.OnCurrentPlayerLeaderboardScoreLoaded += OnCurrentPlayerLeaderboardScoreLoaded;
		GoogleGPGSAgent.OnFailedToLoadCurrentPlayerLeaderboardScore += OnFailedToLoadCurrentPlayerLeaderboardScore;
		
		GoogleGPGSAgent.OnAchievementsLoaded += OnAchievementsLoaded;
		GoogleGPGSAgent.OnFailedToLoadAchievements += OnFailedToLoadAchievements;
		
		GoogleGPGSAgent.OnLeaderboardsDismissed += OnLeaderboardsDismissed;
		GoogleGPGSAgent.OnFailedToShowLeaderboards += OnFailedToShowLeaderboards;
		
		GoogleGPGSAgent.OnAchievementsDismissed += OnAchievementsDismissed;
		GoogleGPGSAgent.OnFailedToShowAchievements += OnFailedToShowAchievements;
		
		GoogleGPGSAgent.OnScoreSubmitted += OnScoreSubmitted;
		GoogleGPGSAgent.OnFailedToSubmitScore += OnFailedToSubmitScore;
		
		GoogleGPGSAgent.OnAchievementUnlocked += OnAchievementUnlocked;
		GoogleGPGSAgent.OnFailedToUnlockAchievement += OnFailedToUnlockAchievement;
		
		GoogleGPGSAgent.OnAchievementIncremented += OnAchievementIncremented;
		GoogleGPGSAgent.OnFailedToIncrementAchievement += OnFailedToIncrementAchievement;

		GoogleGPGSAgent.OnInvitationReceived += OnInvitationReceived;
		GoogleGPGSAgent.OnInvitationAccepted += OnInvitationAccepted;
		GoogleGPGSAgent.OnInvitationDeclined += OnInvitationDeclined;
		GoogleGPGSAgent.OnInvitationRemoved += OnInvitationRemoved;
		GoogleGPGSAgent.OnInvitationInboxDismissed += OnInvitationInboxDismissed;
		GoogleGPGSAgent.OnFailedToShowInvitationInbox += OnFailedToShowInvitationInbox;
		
		GoogleGPGSAgent.OnQuickGameStarted += OnQuickGameStarted;
		GoogleGPGSAgent.OnFailedToStartQuickGame += OnFailedToStartQuickGame;
		
		GoogleGPGSAgent.OnPlayersInvitedToRoom += OnPlayersInvitedToRoom;
		GoogleGPGSAgent.OnFailedToInvitePlayersToRoom += OnFailedToInvitePlayersToRoom;
		
		GoogleGPGSAgent.OnConnectedToRoom += OnConnectedToRoom;
		GoogleGPGSAgent.OnDisconnectedFromRoom += OnDisconnectedFromRoom;
		GoogleGPGSAgent.OnPeerDeclined += OnPeerDeclined;
		GoogleGPGSAgent.OnPeerInvitedToRoom += OnPeerInvitedToRoom;
		GoogleGPGSAgent.OnPeerJoined += OnPeerJoined;
		GoogleGPGSAgent.OnPeerLeft += OnPeerLeft;
		GoogleGPGSAgent.OnPeersConnected += OnPeersConnected;
		GoogleGPGSAgent.OnPeersDisconnected += OnPeersDisconnected;
		GoogleGPGSAgent.OnP2PConnected += OnP2PConnected;
		GoogleGPGSAgent.OnP2PDisconnected += OnP2PDisconnected;
		
		GoogleGPGSAgent.OnRoomAutoMatching += OnRoomAutoMatching;
		GoogleGPGSAgent.OnRoomConnecting += OnRoomConnecting;
		GoogleGPGSAgent.OnGameReadyToStart += OnGameReadyToStart;
		
		GoogleGPGSAgent.OnReliabeMessageBroadcasted += OnReliabeMessageBroadcasted;
		GoogleGPGSAgent.OnFailedToBroadcastReliableMessage += OnFailedToBroadcastReliableMessage;
		
		GoogleGPGSAgent.OnReliableMessageSent += OnReliableMessageSent;
		GoogleGPGSAgent.OnFailedToSendReliableMessage += OnFailedToSendReliableMessage;
		
		GoogleGPGSAgent.OnUnreliableMessageBroadcasted += OnUnreliableMessageBroadcasted;
		GoogleGPGSAgent.OnFailedToBroadcastUnreliableMessage += OnFailedToBroadcastUnreliableMessage;
		
		GoogleGPGSAgent.OnUnreliableMessageSent += OnUnreliableMessageSent;
		GoogleGPGSAgent.OnFailedToSendUnreliableMessage += OnFailedToSendUnreliableMessage;
		
		GoogleGPGSAgent.OnMessageReceived += OnMessageReceived;
		
		GoogleGPGSAgent.OnDataSavedToCloud += OnDataSavedToCloud;
		GoogleGPGSAgent.OnFailedToSaveDataToCloud += OnFailedToSaveDataToCloud;
		
		GoogleGPGSAgent.OnDataLoadedFromCloud += OnDataLoadedFromCloud;
		GoogleGPGSAgent.OnFailedToLoadDataFromCloud += OnFailedToLoadDataFromCloud;
		
		GoogleGPGSAgent.OnCloudSaveConflictResolved += OnCloudSaveConflictResolved;
		GoogleGPGSAgent.OnFailedToResolveCloudSaveConflict += OnFailedToResolveCloudSaveConflict;
	}
	
	/// <summary>
	/// Removes exactly the handlers added in OnEnable. Any event subscribed there must also be
	/// removed here.
	/// </summary>
	void OnDisable() {
		GoogleGPGSAgent.OnInitializationCompleted -= OnInitializationCompleted;
		GoogleGPGSAgent.OnInitializationFailed -= OnInitializationFailed;
		
		GoogleGPGSAgent.OnUserLoggedIn -= OnUserLoggedIn;
		GoogleGPGSAgent.OnUserFailedToLogIn -= OnUserFailedToLogIn;
		GoogleGPGSAgent.OnUserLoggedOut -= OnUserLoggedOut;
		
		GoogleGPGSAgent.OnUserInfoArrived -= OnUserInfoArrived;
		GoogleGPGSAgent.OnFailedToGetUserInfo -= OnFailedToGetUserInfo;
		
		GoogleGPGSAgent.OnLeaderboardMetadataLoaded -= OnLeaderboardMetadataLoaded;
		GoogleGPGSAgent.OnFailedToLoadLeaderboardMetadata -= OnFailedToLoadLeaderboardMetadata;
		
		GoogleGPGSAgent.OnLeaderboardScoresLoaded -= OnLeaderboardScoresLoaded;
		GoogleGPGSAgent.OnFailedToLoadLeaderboardScores -= OnFailedToLoadLeaderboardScores;
		
		GoogleGPGSAgent.OnCurrentPlayerLeaderboardScoreLoaded -= OnCurrentPlayerLeaderboardScoreLoaded;
		GoogleGPGSAgent.OnFailedToLoadCurrentPlayerLeaderboardScore -= OnFailedToLoadCurrentPlayerLeaderboardScore;
		
		GoogleGPGSAgent.OnAchievementsLoaded -= OnAchievementsLoaded;
		GoogleGPGSAgent.OnFailedToLoadAchievements -= OnFailedToLoadAchievements;
		
		GoogleGPGSAgent.OnLeaderboardsDismissed -= OnLeaderboardsDismissed;
		GoogleGPGSAgent.OnFailedToShowLeaderboards -= OnFailedToShowLeaderboards;
		
		GoogleGPGSAgent.OnAchievementsDismissed -= OnAchievementsDismissed;
		GoogleGPGSAgent.OnFailedToShowAchievements -= OnFailedToShowAchievements;
		
		GoogleGPGSAgent.OnScoreSubmitted -= OnScoreSubmitted;
		GoogleGPGSAgent.OnFailedToSubmitScore -= OnFailedToSubmitScore;
		
		GoogleGPGSAgent.OnAchievementUnlocked -= OnAchievementUnlocked;
		GoogleGPGSAgent.OnFailedToUnlockAchievement -= OnFailedToUnlockAchievement;
		
		GoogleGPGSAgent.OnAchievementIncremented -= OnAchievementIncremented;
		GoogleGPGSAgent.OnFailedToIncrementAchievement -= OnFailedToIncrementAchievement;
		
		GoogleGPGSAgent.OnInvitationReceived -= OnInvitationReceived;
		GoogleGPGSAgent.OnInvitationAccepted -= OnInvitationAccepted;
		GoogleGPGSAgent.OnInvitationDeclined -= OnInvitationDeclined;
		GoogleGPGSAgent.OnInvitationRemoved -= OnInvitationRemoved;
		GoogleGPGSAgent.OnInvitationInboxDismissed -= OnInvitationInboxDismissed;
		GoogleGPGSAgent.OnFailedToShowInvitationInbox -= OnFailedToShowInvitationInbox;
		
		GoogleGPGSAgent.OnQuickGameStarted -= OnQuickGameStarted;
		GoogleGPGSAgent.OnFailedToStartQuickGame -= OnFailedToStartQuickGame;
		
		GoogleGPGSAgent.OnPlayersInvitedToRoom -= OnPlayersInvitedToRoom;
		GoogleGPGSAgent.OnFailedToInvitePlayersToRoom -= OnFailedToInvitePlayersToRoom;
		
		GoogleGPGSAgent.OnConnectedToRoom -= OnConnectedToRoom;
		GoogleGPGSAgent.OnDisconnectedFromRoom -= OnDisconnectedFromRoom;
		GoogleGPGSAgent.OnPeerDeclined -= OnPeerDeclined;
		GoogleGPGSAgent.OnPeerInvitedToRoom -= OnPeerInvitedToRoom;
		GoogleGPGSAgent.OnPeerJoined -= OnPeerJoined;
		GoogleGPGSAgent.OnPeerLeft -= OnPeerLeft;
		GoogleGPGSAgent.OnPeersConnected -= OnPeersConnected;
		GoogleGPGSAgent.OnPeersDisconnected -= OnPeersDisconnected;
		GoogleGPGSAgent.OnP2PConnected -= OnP2PConnected;
		GoogleGPGSAgent.OnP2PDisconnected -= OnP2PDisconnected;
		
		GoogleGPGSAgent.OnRoomAutoMatching -= OnRoomAutoMatching;
		GoogleGPGSAgent.OnRoomConnecting -= OnRoomConnecting;
		GoogleGPGSAgent.OnGameReadyToStart -= OnGameReadyToStart;
		
		GoogleGPGSAgent.OnReliabeMessageBroadcasted -= OnReliabeMessageBroadcasted;
		GoogleGPGSAgent.OnFailedToBroadcastReliableMessage -= OnFailedToBroadcastReliableMessage;
		
		GoogleGPGSAgent.OnReliableMessageSent -= OnReliableMessageSent;
		GoogleGPGSAgent.OnFailedToSendReliableMessage -= OnFailedToSendReliableMessage;
		
		GoogleGPGSAgent.OnUnreliableMessageBroadcasted -= OnUnreliableMessageBroadcasted;
		GoogleGPGSAgent.OnFailedToBroadcastUnreliableMessage -= OnFailedToBroadcastUnreliableMessage;
		
		GoogleGPGSAgent.OnUnreliableMessageSent -= OnUnreliableMessageSent;
		GoogleGPGSAgent.OnFailedToSendUnreliableMessage -= OnFailedToSendUnreliableMessage;
		
		GoogleGPGSAgent.OnMessageReceived -= OnMessageReceived;
		
		GoogleGPGSAgent.OnDataSavedToCloud -= OnDataSavedToCloud;
		GoogleGPGSAgent.OnFailedToSaveDataToCloud -= OnFailedToSaveDataToCloud;
		
		GoogleGPGSAgent.OnDataLoadedFromCloud -= OnDataLoadedFromCloud;
		GoogleGPGSAgent.OnFailedToLoadDataFromCloud -= OnFailedToLoadDataFromCloud;
		
		GoogleGPGSAgent.OnCloudSaveConflictResolved -= OnCloudSaveConflictResolved;
		GoogleGPGSAgent.OnFailedToResolveCloudSaveConflict -= OnFailedToResolveCloudSaveConflict;
	}
	
	/// <summary>
	/// Like most handlers below, its whole body sits inside if (_debug), so it has no effect when
	/// debug mode is off.
	/// </summary>
	void OnInitializationCompleted() { 
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnInitializationCompleted() Fired.");
		}
	}
	
	void OnInitializationFailed(string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnInitializationFailed() Fired. Error: " + err);
		}
	}

	void OnUserLoggedIn() {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnUserLoggedIn() Fired.");
		}
	}

	void OnUserFailedToLogIn(string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnUserFailedToLogIn() Fired. Error: " + err);
		}
	}

	void OnUserLoggedOut() {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnUserLoggedOut() Fired.");
		}
	}

	/// <summary>
	/// The userInfo fields are only read when debug mode is on; if userInfo were null, the
	/// NullReferenceException would occur only in that mode.
	/// </summary>
	void OnUserInfoArrived(GooglePlayerInfo userInfo) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnUserInfoArrived Fired. id -> " + userInfo.id + ", userName -> " + userInfo.userName + ", firstName -> " + userInfo.firstName + ", middleName -> " + userInfo.middleName + ", lastName -> " + userInfo.lastName + ", name -> " + userInfo.name
					  + ", gender -> " + userInfo.gender + ", email -> " + userInfo.email + ", locale -> " + userInfo.locale + ", birthday -> " + userInfo.birthday + ", link -> " + userInfo.link + ", country -> " + userInfo.country + ", state -> " + userInfo.state + ", city -> " + userInfo.city + ", profilePicture -> " + userInfo.profilePicture
			          );
		}
	}

	void OnFailedToGetUserInfo(string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToGetUserInfo() Fired. Error: " + err);
		}
	}

	/// <summary>
	/// The leaderboardId parameter is not logged; the id printed comes from leaderboardInfo.
	/// </summary>
	void OnLeaderboardMetadataLoaded(string leaderboardId, GoogleLeaderboardInfo leaderboardInfo) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnLeaderboardMetadataLoaded Fired. leaderboardInfo.leaderboardId -> " + leaderboardInfo.leaderboardId + ", leaderboardInfo.displayName -> " + leaderboardInfo.displayName + ", leaderboardInfo.iconImageUri -> " + leaderboardInfo.iconImageUri + ", leaderboardInfo.scoreOrder -> " + leaderboardInfo.scoreOrder
		        );
		}
	}

	void OnFailedToLoadLeaderboardMetadata(string leaderboardId, string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToLoadLeaderboardMetadata() Fired. leaderboardId: " + leaderboardId + ", Error: " + err);
		}
	}

	/// <summary>
	/// Writes one summary line, then one line per score, so 20 scores produce 21 log entries.
	/// Reading scores.Count needs a non-null list, but only when debug mode is on.
	/// </summary>
	void OnLeaderboardScoresLoaded(string leaderboardId, List<GoogleScoreInfo> scores) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnLeaderboardScoresLoaded Fired. leaderboardId: " + leaderboardId + ", scores.Count -> " + scores.Count); 
			for (int i = 0; i < scores.Count; ++i) {
				GoogleScoreInfo scoreInfo = scores[i];
				Debug.Log("scores[" + i + "]: playerId -> " + scoreInfo.playerId
			          + ", displayName -> " + scoreInfo.displayName
			          + ", displayRank -> " + scoreInfo.displayRank
			          + ", displayScore -> " + scoreInfo.displayScore
			          + ", rank -> " + scoreInfo.rank
			          + ", rawScore -> " + scoreInfo.rawScore
			          + ", scoreHolderIconImageUri -> " + scoreInfo.scoreHolderIconImageUri
			          + ", scoreHolderHiResImageUri -> " + scoreInfo.scoreHolderHiResImageUri
			          + ", timestampMillis -> " + scoreInfo.timestampMillis
			         );
			}
		}
	}

	void OnFailedToLoadLeaderboardScores(string leaderboardId, string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToLoadLeaderboardScores() Fired. leaderboardId: " + leaderboardId + ", Error: " + err);
		}
	}
	
	/// <summary>
	/// The header line is logged even when scoreInfo is null; the detail line is written only when
	/// a score object arrives.
	/// </summary>
	void OnCurrentPlayerLeaderboardScoreLoaded(string leaderboardId, GoogleScoreInfo scoreInfo) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnCurrentPlayerLeaderboardScoreLoaded Fired. leaderboardId: " + leaderboardId + ".");
			if (scoreInfo != null) {
				Debug.Log("scoreInfo: playerId -> " + scoreInfo.playerId
			          + ", displayName -> " + scoreInfo.displayName
			          + ", displayRank -> " + scoreInfo.displayRank
			          + ", displayScore -> " + scoreInfo.displayScore
			          + ", rank -> " + scoreInfo.rank
			          + ", rawScore -> " + scoreInfo.rawScore
			          + ", scoreHolderIconImageUri -> " + scoreInfo.scoreHolderIconImageUri
			          + ", scoreHolderHiResImageUri -> " + scoreInfo.scoreHolderHiResImageUri
			          + ", timestampMillis -> " + scoreInfo.timestampMillis
			         );
			}
		}
	}

	void OnFailedToLoadCurrentPlayerLeaderboardScore(string leaderboardId, string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToLoadCurrentPlayerLeaderboardScore() Fired. leaderboardId: " + leaderboardId + ", Error: " + err);
		}
	}

	/// <summary>
	/// Writes one line per achievement, using the same pattern as the score list above.
	/// </summary>
	void OnAchievementsLoaded(List<GoogleAchievementInfo> achievements) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnAchievementsLoaded Fired. achievements.Count -> " + achievements.Count);
			for (int i = 0; i < achievements.Count; ++i) {
				GoogleAchievementInfo achievementInfo = achievements[i];
				Debug.Log("achievements[" + i + "]: achievementId -> " + achievementInfo.achievementId
			          + ", name -> " + achievementInfo.name
			          + ", description -> " + achievementInfo.description
			          + ", type -> " + achievementInfo.type
			          + ", state -> " + achievementInfo.state
			          + ", formattedTotalSteps -> " + achievementInfo.formattedTotalSteps
			          + ", formattedCurrentSteps -> " + achievementInfo.formattedCurrentSteps
			          + ", totalSteps -> " + achievementInfo.totalSteps
			          + ", currentSteps -> " + achievementInfo.currentSteps
			          + ", playerId -> " + achievementInfo.playerId
			          + ", unlockedImageUri -> " + achievementInfo.unlockedImageUri
			          + ", revealedImageUri -> " + achievementInfo.revealedImageUri
			          + ", lastUpdatedTimestamp -> " + achievementInfo.lastUpdatedTimestamp
				);
			}
		}
	}

	void OnFailedToLoadAchievements(string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToLoadAchievements() Fired. Error: " + err);
		}
	}

	void OnLeaderboardsDismissed() {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnLeaderboardsDismissed() Fired.");
		}
	}

	void OnFailedToShowLeaderboards(string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToShowLeaderboards() Fired. Error: " + err);
		}
	}

	void OnAchievementsDismissed() {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnAchievementsDismissed() Fired.");
		}
	}

	void OnFailedToShowAchievements(string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToShowAchievements() Fired. Error: " + err);
		}
	}

	void OnScoreSubmitted(string leaderboardId) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnScoreSubmitted() Fired. leaderboardId: " + leaderboardId);
		}
	}

	void OnFailedToSubmitScore(string leaderboardId, string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToSubmitScore() Fired. leaderboardId: " + leaderboardId + ", Error: " + err);
		}
	}

	void OnAchievementUnlocked(string achievementId) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnAchievementUnlocked Fired. achievementId: " + achievementId);
		}
	}

	void OnFailedToUnlockAchievement(string achievementId, string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToUnlockAchievement() Fired. achievementId: " + achievementId + ", Error: " + err);
		}
	}

	void OnAchievementIncremented(string achievementId) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnAchievementIncremented() Fired. achievementId: " + achievementId);
		}
	}

	void OnFailedToIncrementAchievement(string achievementId, string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToIncrementAchievement() Fired. achievementId: " + achievementId + ", Error: " + err);
		}
	}

	void OnInvitationReceived(string invitationId, string inviterName, string inviterParticipantId) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnInvitationReceived() Fired. invitationId -> " + invitationId + ", inviterName -> " + inviterName + ", inviterParticipantId -> " + inviterParticipantId);
		}
	}

	void OnInvitationAccepted(string inviterParticipantId) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnInvitationAccepted() Fired. inviterParticipantId: " + inviterParticipantId);
		}
	}

	void OnInvitationDeclined(string inviterParticipantId) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnInvitationDeclined() Fired. inviterParticipantId: " + inviterParticipantId);
		}
	}

	void OnInvitationRemoved(string invitationId) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnInvitationRemoved() Fired. invitationId: " + invitationId);
		}
	}

	void OnInvitationInboxDismissed() {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnInvitationInboxDismissed() Fired.");
		}
	}

	void OnFailedToShowInvitationInbox(string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToShowInvitationInbox() Fired. Error: " + err);
		}
	}

	/// <summary>
	/// Besides logging, it records a status word in kelime whether or not debug mode is on.
	/// </summary>
	void OnQuickGameStarted() {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnQuickGameStarted() Fired.");
		}
		kelime = "onquickgamestarted";
	}

	void OnFailedToStartQuickGame(string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToStartQuickGame() Fired. Error: " + err);
		}
	}

	/// <summary>
	/// Logs one line per invitee id when debug mode is on.
	/// </summary>
	void OnPlayersInvitedToRoom(List<string> invitees) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnPlayersInvitedToRoom Fired. invitees.Count -> " + invitees.Count);
			for (int i = 0; i < invitees.Count; ++i) {
				Debug.Log("invitees[" + i + "]: " + invitees[i]);
			}
		}
	}

	void OnFailedToInvitePlayersToRoom(string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToInvitePlayersToRoom() Fired. Error: " + err);
		}
	}

	/// <summary>
	/// Besides logging, it records the room for later sends and sets baglimi, which Update needs
	/// before it starts broadcasting. The foreach runs regardless of debug mode, so a null
	/// participant list would throw here.
	/// </summary>
	void OnConnectedToRoom(string roomId, List<GoogleParticipant> participants) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnConnectedToRoom Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count);
			for (int i = 0; i < participants.Count; ++i) {
				GoogleParticipant participantInfo = participants[i];
				Debug.Log("participants[" + i + "]: participantId -> " + participantInfo.participantId
				          + ", displayName -> " + participantInfo.displayName
				          + ", status -> " + participantInfo.status
				          + ", iconImageUri -> " + participantInfo.iconImageUri
				          + ", hiResImageUri -> " + participantInfo.hiResImageUri
				          + ", isConnected -> " + participantInfo.isConnected
				          );
			}
		}
			// Replaces any room id stored earlier, so sends and leaves always use the latest room.
			roomId1 = roomId;
			// Each pass overwrites participantId1, so for the list [A, B, C] it ends holding C's
			// id.
			foreach (GoogleParticipant participantInfo2 in participants) {
				participantId1 = participantInfo2.participantId;
			} 
		baglimi = true;
			
	}

	/// <summary>
	/// Only logs; it changes neither baglimi nor roomId1. Those are reset only by Update's teardown
	/// when the scene leaves "m1".
	/// </summary>
	void OnDisconnectedFromRoom(string roomId, List<GoogleParticipant> participants) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnDisconnectedFromRoom Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count);
			for (int i = 0; i < participants.Count; ++i) {
				GoogleParticipant participantInfo = participants[i];
				Debug.Log("participants[" + i + "]: participantId -> " + participantInfo.participantId
				          + ", displayName -> " + participantInfo.displayName
				          + ", status -> " + participantInfo.status
				          + ", iconImageUri -> " + participantInfo.iconImageUri
				          + ", hiResImageUri -> " + participantInfo.hiResImageUri
				          + ", isConnected -> " + participantInfo.isConnected
				          );
			}
		}
	}

	void OnPeerDeclined(string roomId, List<GoogleParticipant> participants, List<string> peers) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnDisconnectedFromRoom Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count + ", peers.Count -> " + peers.Count);
			for (int i = 0; i < participants.Count; ++i) {
				GoogleParticipant participantInfo = participants[i];
				Debug.Log("participants[" + i + "]: participantId -> " + participantInfo.participantId
				          + ", displayName -> " + participantInfo.displayName
				          + ", status -> " + participantInfo.status
				          + ", iconImageUri -> " + participantInfo.iconImageUri
				          + ", hiResImageUri -> " + participantInfo.hiResImageUri
				          + ", isConnected -> " + participantInfo.isConnected
				          );
			}
			for (int i = 0; i < peers.Count; ++i) {
				Debug.Log("peers[" + i + "]: " + peers[i]);
			}
		}
	}

	/// <summary>
	/// Logs when debug mode is on and always records a status word in kelime. OnPeerJoined,
	/// OnPeersConnected, OnPeersDisconnected and OnP2PConnected store the same word.
	/// </summary>
	void OnPeerInvitedToRoom(string roomId, List<GoogleParticipant> participants, List<string> peers) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnPeerInvitedToRoom Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count + ", peers.Count -> " + peers.Count);
			for (int i = 0; i < participants.Count; ++i) {
				GoogleParticipant participantInfo = participants[i];
				Debug.Log("participants[" + i + "]: participantId -> " + participantInfo.participantId
				          + ", displayName -> " + participantInfo.displayName
				          + ", status -> " + participantInfo.status
				          + ", iconImageUri -> " + participantInfo.iconImageUri
				          + ", hiResImageUri -> " + participantInfo.hiResImageUri
				          + ", isConnected -> " + participantInfo.isConnected
				          );
			}
			for (int i = 0; i < peers.Count; ++i) {
				Debug.Log("peers[" + i + "]: " + peers[i]);
			}
		}
		kelime = "baglandi";
	}

	void OnPeerJoined(string roomId, List<GoogleParticipant> participants, List<string> peers) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnPeerJoined Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count + ", peers.Count -> " + peers.Count);
			for (int i = 0; i < participants.Count; ++i) {
				GoogleParticipant participantInfo = participants[i];
				Debug.Log("participants[" + i + "]: participantId -> " + participantInfo.participantId
				          + ", displayName -> " + participantInfo.displayName
				          + ", status -> " + participantInfo.status
				          + ", iconImageUri -> " + participantInfo.iconImageUri
				          + ", hiResImageUri -> " + participantInfo.hiResImageUri
				          + ", isConnected -> " + participantInfo.isConnected
				          );
			}
			for (int i = 0; i < peers.Count; ++i) {
				Debug.Log("peers[" + i + "]: " + peers[i]);
			}
		}
		kelime = "baglandi";
	}

	/// <summary>
	/// Only logs; a peer leaving does not stop the broadcast schedule.
	/// </summary>
	void OnPeerLeft(string roomId, List<GoogleParticipant> participants, List<string> peers) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnPeerLeft Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count + ", peers.Count -> " + peers.Count);
			for (int i = 0; i < participants.Count; ++i) {
				GoogleParticipant participantInfo = participants[i];
				Debug.Log("participants[" + i + "]: participantId -> " + participantInfo.participantId
				          + ", displayName -> " + participantInfo.displayName
				          + ", status -> " + participantInfo.status
				          + ", iconImageUri -> " + participantInfo.iconImageUri
				          + ", hiResImageUri -> " + participantInfo.hiResImageUri
				          + ", isConnected -> " + participantInfo.isConnected
				          );
			}
			for (int i = 0; i < peers.Count; ++i) {
				Debug.Log("peers[" + i + "]: " + peers[i]);
			}
		}
	}

	void OnPeersConnected(string roomId, List<GoogleParticipant> participants, List<string> peers) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnPeersConnected Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count + ", peers.Count -> " + peers.Count);
			for (int i = 0; i < participants.Count; ++i) {
				GoogleParticipant participantInfo = participants[i];
				Debug.Log("participants[" + i + "]: participantId -> " + participantInfo.participantId
				          + ", displayName -> " + participantInfo.displayName
				          + ", status -> " + participantInfo.status
				          + ", iconImageUri -> " + participantInfo.iconImageUri
				          + ", hiResImageUri -> " + participantInfo.hiResImageUri
				          + ", isConnected -> " + participantInfo.isConnected
				          );
			}
			for (int i = 0; i < peers.Count; ++i) {
				Debug.Log("peers[" + i + "]: " + peers[i]);
			}
		}
		kelime = "baglandi";
	}

	void OnPeersDisconnected(string roomId, List<GoogleParticipant> participants, List<string> peers) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnPeersDisconnected Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count + ", peers.Count -> " + peers.Count);
			for (int i = 0; i < participants.Count; ++i) {
				GoogleParticipant participantInfo = participants[i];
				Debug.Log("participants[" + i + "]: participantId -> " + participantInfo.participantId
				          + ", displayName -> " + participantInfo.displayName
				          + ", status -> " + participantInfo.status
				          + ", iconImageUri -> " + participantInfo.iconImageUri
				          + ", hiResImageUri -> " + participantInfo.hiResImageUri
				          + ", isConnected -> " + participantInfo.isConnected
				          );
			}
			for (int i = 0; i < peers.Count; ++i) {
				Debug.Log("peers[" + i + "]: " + peers[i]);
			}
		}
		kelime = "baglandi";
	}

	void OnP2PConnected(string peerParticipantId) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnP2PConnected() Fired. peerParticipantId: " + peerParticipantId);
		}
		kelime = "baglandi";
	}

	/// <summary>
	/// Only logs; the schedule keeps running after this event.
	/// </summary>
	void OnP2PDisconnected(string peerParticipantId) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnP2PDisconnected() Fired. peerParticipantId: " + peerParticipantId);
		}
	}

	/// <summary>
	/// Does the same as OnConnectedToRoom and also stores its own status word. Any of the three
	/// room callbacks is enough to set baglimi.
	/// </summary>
	void OnRoomAutoMatching(string roomId, List<GoogleParticipant> participants) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnRoomAutoMatching Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count);
			for (int i = 0; i < participants.Count; ++i) {
				GoogleParticipant participantInfo = participants[i];
				Debug.Log("participants[" + i + "]: participantId -> " + participantInfo.participantId
				          + ", displayName -> " + participantInfo.displayName
				          + ", status -> " + participantInfo.status
				          + ", iconImageUri -> " + participantInfo.iconImageUri
				          + ", hiResImageUri -> " + participantInfo.hiResImageUri
				          + ", isConnected -> " + participantInfo.isConnected
				          );
			}
		}
			roomId1 = roomId;
			kelime = "onroomautomatching";
			foreach (GoogleParticipant participantInfo2 in participants) {
				participantId1 = participantInfo2.participantId;
			} 
		baglimi = true;
	}

	/// <summary>
	/// Same bookkeeping as OnRoomAutoMatching: it replaces the room id, keeps the last
	/// participant's id and sets baglimi.
	/// </summary>
	void OnRoomConnecting(string roomId, List<GoogleParticipant> participants) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnRoomConnecting Fired. roomId -> " + roomId + ", participants.Count -> " + participants.Count);
			for (int i = 0; i < participants.Count; ++i) {
				GoogleParticipant participantInfo = participants[i];
				Debug.Log("participants[" + i + "]: participantId -> " + participantInfo.participantId
				          + ", displayName -> " + participantInfo.displayName
				          + ", status -> " + participantInfo.status
				          + ", iconImageUri -> " + participantInfo.iconImageUri
				          + ", hiResImageUri -> " + participantInfo.hiResImageUri
				          + ", isConnected -> " + participantInfo.isConnected
				          );
			}
		}
		roomId1 = roomId;
		kelime = "onroomconnecting";
		foreach (GoogleParticipant participantInfo2 in participants) {
			participantId1 = participantInfo2.participantId;
		} 
		baglimi = true;
	}

	/// <summary>
	/// Switches to the match. hazir brings up the loading box, and loading "m1" lets Update see the
	/// scene name and start the schedule. The first veriyolla call, about one second later, finds
	/// the car and removes the box.
	/// </summary>
	void OnGameReadyToStart() {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnGameReadyToStart() Fired.");
		}
		kelime = "ongamereadytostart";
		hazir = true;
		StartCoroutine(birsaniyebekle());
		Application.LoadLevel("m1");
	}

	void OnReliabeMessageBroadcasted(string roomId) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnReliabeMessageBroadcasted() Fired. roomId: " + roomId);
		}
	}

	void OnFailedToBroadcastReliableMessage(string roomId, string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToBroadcastReliableMessage() Fired. roomId: " + roomId + ", Error: " + err);
		}
	}

	void OnReliableMessageSent(string roomId, string recipientParticipantId) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnReliableMessageSent() Fired. roomId: " + roomId + ", recipientParticipantId: " + recipientParticipantId);
		}
	}

	void OnFailedToSendReliableMessage(string roomId, string recipientParticipantId, string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToSendReliableMessage() Fired. roomId: " + roomId + ", recipientParticipantId: " + recipientParticipantId + ", Error: " + err);
		}
	}

	void OnUnreliableMessageBroadcasted(string roomId) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnUnreliableMessageBroadcasted() Fired. roomId: " + roomId);
		}
	}

	void OnFailedToBroadcastUnreliableMessage(string roomId, string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToBroadcastUnreliableMessage() Fired. roomId: " + roomId + ", Error: " + err);
		}
	}

	void OnUnreliableMessageSent(string roomId, List<string> recipientParticipantIds) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnUnreliableMessageSent() Fired. roomId: " + roomId + ", recipientParticipantIds.Count: " + recipientParticipantIds.Count);
			for (int i = 0; i < recipientParticipantIds.Count; ++i) {
				Debug.Log("recipientParticipantIds[" + i + "]: " + recipientParticipantIds[i]);
			}
		}
	}

	void OnFailedToSendUnreliableMessage(string roomId, List<string> recipientParticipantIds, string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToSendUnreliableMessage() Fired. roomId: " + roomId + ", recipientParticipantIds.Count: " + recipientParticipantIds.Count + ", Error: " + err);
			for (int i = 0; i < recipientParticipantIds.Count; ++i) {
				Debug.Log("recipientParticipantIds[" + i + "]: " + recipientParticipantIds[i]);
			}
		}
	}

	/// <summary>
	/// Handles every incoming message in any scene. It stores the text and shrinks the
	/// "waiting"-tagged object to zero width and height; only in "m1" is the text read as a pose.
	/// If no active object has the "waiting" tag, FindGameObjectWithTag returns null and the next
	/// member access throws before the pose code runs.
	/// </summary>
	void OnMessageReceived(string senderParticipantId, byte[] messageData) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnMessageReceived() Fired. senderParticipantId: " + senderParticipantId + ", messageData.Length: " + messageData.Length);
		}
		kelime = Encoding.UTF8.GetString(messageData);
		GameObject.FindGameObjectWithTag("waiting").transform.localScale = new Vector3(0,0,2);
		if (Application.loadedLevelName.Equals("m1")) {
				// The "Finish" object is cached after the first message of a match. A replacement
				// object would be picked up only after Update's teardown resets bikerediger.
				if(bikerediger==0){
				digeraraba = GameObject.FindGameObjectWithTag ("Finish");
					bikerediger = 1;
				}
				// Reads the fixed-width format written in veriyolla: x at 0–4, y at 5–9, z at
				// 10–14. The message needs at least 24 characters, or Substring throws
				// ArgumentOutOfRangeException. float.Parse accepts the trailing spaces left by
				// PadRight. The y value is raised by 1.3, so a received "2.5  " puts the car at
				// height 3.8. The dot is read as veriyolla writes it, on every device language.
				Vector3 v = new Vector3 (float.Parse (Encoding.UTF8.GetString (messageData).Substring (0, 5), CultureInfo.InvariantCulture), (float.Parse (Encoding.UTF8.GetString (messageData).Substring (5, 5), CultureInfo.InvariantCulture)+1.3f), float.Parse (Encoding.UTF8.GetString (messageData).Substring (10, 5), CultureInfo.InvariantCulture));
				// Moves the object straight to the received position with no smoothing, so between
				// messages it stays where the last one placed it.
				digeraraba.transform.position = v;
				// Reads the three 3-character angle fields at offsets 15, 18 and 21. Unity's
				// eulerAngles lie in 0 to 360, so the integer part always fits; an angle of 7.25
				// is sent as "7.2" and applied as 7.2 degrees.
				digeraraba.transform.eulerAngles = new Vector3 (float.Parse (Encoding.UTF8.GetString (messageData).Substring (15, 3), CultureInfo.InvariantCulture), float.Parse (Encoding.UTF8.GetString (messageData).Substring (18, 3), CultureInfo.InvariantCulture), float.Parse (Encoding.UTF8.GetString (messageData).Substring (21, 3), CultureInfo.InvariantCulture));
			}
	}

	/// <summary>
	/// When debug mode is on, it reads result.localData.Length and result.serverData.Length, so
	/// both arrays must be present in that mode.
	/// </summary>
	void OnDataSavedToCloud(int stateKey, CloudDataResult result) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnDataSavedToCloud() Fired. stateKey: " + stateKey);
			Debug.Log("dataSavedResult.stateKey -> " + result.stateKey);
			Debug.Log("dataSavedResult.hasConflict -> " + result.hasConflict);
			Debug.Log("dataSavedResult.localData.Length -> " + result.localData.Length);
			Debug.Log("dataSavedResult.serverData.Length -> " + result.serverData.Length);
			Debug.Log("dataSavedResult.resolvedVersion -> " + result.resolvedVersion);
		}
	}

	void OnFailedToSaveDataToCloud(int stateKey, string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToSaveDataToCloud() Fired. stateKey: " + stateKey + ", Error: " + err);
		}
	}

	/// <summary>
	/// Same logging as the save handler, with the same need for non-null data arrays when debug
	/// mode is on.
	/// </summary>
	void OnDataLoadedFromCloud(int stateKey, CloudDataResult result) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnDataLoadedFromCloud() Fired. stateKey: " + stateKey);
			Debug.Log("dataLoadedResult.stateKey -> " + result.stateKey);
			Debug.Log("dataLoadedResult.hasConflict -> " + result.hasConflict);
			Debug.Log("dataLoadedResult.localData.Length -> " + result.localData.Length);
			Debug.Log("dataLoadedResult.serverData.Length -> " + result.serverData.Length);
			Debug.Log("dataLoadedResult.resolvedVersion -> " + result.resolvedVersion);
		}
	}

	void OnFailedToLoadDataFromCloud(int stateKey, string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToLoadDataFromCloud() Fired. stateKey: " + stateKey + ", Error: " + err);
		}
	}

	/// <summary>
	/// Logs the resolved version only; no state in this class changes.
	/// </summary>
	void OnCloudSaveConflictResolved(int stateKey, string resolvedVersion) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnCloudSaveConflictResolved() Fired. stateKey: " + stateKey + ", resolvedVersion: " + resolvedVersion);
		}
	}

	void OnFailedToResolveCloudSaveConflict(int stateKey, string resolvedVersion, string err) {
		if (_debug) {
			Debug.Log(this.GetType().ToString() + " - OnFailedToResolveCloudSaveConflict() Fired. stateKey: " + stateKey + ", resolvedVersion: " + resolvedVersion + ", Error: " + err);
		}
	}
	
	// realtime multiplayer callback ends here 
	void OnGUI() { 
		// Applied on every GUI pass before anything is drawn, so the box below uses this skin.
		GUI.skin = menuSkin; 
		// The rectangle runs from the top-left corner to the full screen width and height, so the
		// box hides the scene completely while hazir is true.
		if (hazir == true)
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height), "LOADING.....");
	} 

	/// <summary>
	/// Called only by name through InvokeRepeating and CancelInvoke in Update. Renaming the method
	/// without changing those strings would stop the sends, and the compiler would not report it.
	/// </summary>
	void veriyolla() { 
		// Checked again on each call, so a scheduled call that runs after baglimi has been cleared
		// or the scene has changed sends nothing.
		if (baglimi == true && Application.loadedLevelName.Equals ("m1")) {
			// The first call in a match finds the "car" object and also clears hazir, so the
			// loading box disappears about one second after "m1" loads. If no object has that tag,
			// buaraba stays null and the pose line below throws on every call.
			if(bikerebu==0){
				buaraba = GameObject.FindGameObjectWithTag ("car");
				bikerebu=1;
			hazir = false;
				}
			// Builds a 24-character message: three 5-character positions, then three 3-character
			// Euler angles. PadRight fills short values with spaces and Substring cuts long ones
			// without rounding. For example, x = 12.3456 gives "12.34", x = 3 gives "3    ", and
			// an angle of 270.5 gives "270". The widths and order must match OnMessageReceived.
			// Numbers are written with a dot and without an exponent on every device language.
			this.buarabayeri = buaraba.transform.position.x.ToString("0.#####", CultureInfo.InvariantCulture).PadRight(5).Substring(0,5)+buaraba.transform.position.y.ToString("0.#####", CultureInfo.InvariantCulture).PadRight(5).Substring(0,5)+buaraba.transform.position.z.ToString("0.#####", CultureInfo.InvariantCulture).PadRight(5).Substring(0,5)+buaraba.transform.eulerAngles.x.ToString("0.#####", CultureInfo.InvariantCulture).PadRight(3).Substring(0,3)+buaraba.transform.eulerAngles.y.ToString("0.#####", CultureInfo.InvariantCulture).PadRight(3).Substring(0,3)+buaraba.transform.eulerAngles.z.ToString("0.#####", CultureInfo.InvariantCulture).PadRight(3).Substring(0,3);
			// The text contains only digits, dots, minus signs and spaces, so UTF-8 encodes it as
			// exactly 24 bytes. Each call sends it reliably to the room in roomId1.
			GoogleGPGS.Instance ().BroadcastReliableMessage (roomId1, System.Text.Encoding.UTF8.GetBytes (buarabayeri));

		} 
	}

/// <summary>
/// A coroutine that suspends for one second of scaled game time and then ends; nothing runs after
/// the wait.
/// </summary>
IEnumerator birsaniyebekle() {
		yield return new WaitForSeconds(1f);
	}
	/// <summary>
	/// Leaves the room in roomId1 only. Unlike Update's teardown, it does not cancel the schedule
	/// or reset baglimi and the other flags.
	/// </summary>
	void Leave() {
		
		GoogleGPGS.Instance().LeaveRoom(roomId1);
	}
}
