/*
 * Declares shared types for the Ixdalor namespace: reflection metadata and condition states used
 * with JSON handling, an editor manager interface, ad error codes, and converter delegates. The
 * interface methods mostly accept one string argument named keys. The leaderboard, push and
 * text-data calls take separate typed arguments instead. Internal delegates handle untyped
 * objects, and public generic variants handle typed values.
 */
using System;
using System.Reflection;

namespace Ixdalor {
	internal enum Condition {
		InArray,
		InObject,
		NotAProperty,
		Property,
		Value
	}

	/// <summary>
	/// MemberInfo can describe either a field or a property, so IsField records which one Info is.
	/// Type holds the member's type.
	/// </summary>
	internal struct PropertyMetadata {
		public MemberInfo Info;
		public bool       IsField;
		public Type       Type;
	}

    /// <summary>
    /// Every method returns void, so any result must arrive some other way than a return value.
    /// </summary>
    public interface IEditorManager {

    	void AddLoginListener();
    	void Initialize(int region,int serverMode,string consumerKey,string consumerSecret,string appId);
    	void CheckLoginStatus();
    	void ShowLoginDialog(bool cancelable);
    	void ShowLogoutDialog();
    	void GetEntries(string keys);
    	void UpdateEntries(string keys);
    	void DeleteEntries(string keys);
    	void CreateTransaction(string keys);
    	void CheckBlackList(string keys);
    	void GetCurrentUser(string keys);
    	void GetFriends(string keys);
    	void GetFriendsWithGame(string keys);
    	void GetUser(string keys);
    	void GetUsers(string keys);
    	void CheckProfanity(string keys);
    	void OpenUserProfile(string keys);
    	void OpenFriendPicker(string keys);
    	void ShowBankUI();
    	void ShowCommunityUI();
    	void OpenDocument(int keys);
    	void BankInventorygetItem(string keys);
		void SetPushEnabled(bool enabled);
		void GetPushEnabled();
		void PushSend(string recipientId, string data);
		/// <summary>
		/// The leaderboard methods take the id and requested fields as separate strings rather than
		/// one keys string.
		/// </summary>
		void GetLeaderboard(string leaderboardId, string fields);
		void GetLeaderboards(string leaderboardIds, string fields);
		void ShareMessage(string keys);
		void TextDataGetEntries(string keys);
		void TextDataCreateEntries(string groupName, string entry);
		void TextDataUpdateEntries(string groupName, string entryId, string entry);
		void TextDataDeleteEntries(string keys);
		void GetAllLeaderboards(string keys);
		void GetTopScoresList(string leaderboardId, string fields, string opts);
		void GetFriendsScoresList(string leaderboardId, string fields, string opts);
		void GetScore(string leaderboardId, string userId, string fields);
		/// <summary>
		/// The score value is passed as a double, not a string.
		/// </summary>
		void UpdateCurrentUserScore(string leaderboardId, double value);
		void DeleteCurrentUserScore(string keys);		
		void GetvcNameStr();
		void ShowCommunityButton(int gravity,string theme);
		void HideCommunityButton();
	};

	namespace Ad {
	    public enum ErrorCode {
	        INTERNAL_ERROR,
	        INVALID_REQUEST,
	        NETWORK_ERROR,
	        NO_FILL
	    };
	}

    /// <summary>
    /// The non-generic converters work on object and are internal. The public generic forms below
    /// type their input and output.
    /// </summary>
    internal delegate void ExporterFunc(object obj, JsonWriter writer);
    internal delegate object ImporterFunc(object input);

    public delegate void ExporterFunc<T>(T obj, JsonWriter writer);
    public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
    public delegate IJsonWrapper WrapperFactory();
}
