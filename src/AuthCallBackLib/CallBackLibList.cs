/*
 * Declares the callback delegate types that callers pass to asynchronous operations, with one
 * namespace per operation. Most namespaces pair an OnError that receives an IxdalorError with an
 * OnSuccess whose parameters carry that operation's result. List queries also pass an
 * IxdalorResult, and dialog flows add cancel or dismiss delegates. Delegates with the same name in
 * different namespaces are distinct types. An instance of one cannot be passed where another is
 * expected, although a single method can be converted to either.
 */
using System.Collections.Generic;
using Ixdalor;

namespace AuthCallBackLib
{
		/// <summary>
		/// Authentication splits error and success across two separate delegates, so a caller needs
		/// both instances to handle every outcome.
		/// </summary>
		public delegate void OnError(IxdalorError err );
    /// <summary>
    /// Receives a verifier string on success; errors arrive on OnError with a IxdalorError.
    /// </summary>
    public delegate void OnSuccess( string verifier );
}

namespace LogoutCallBackLib
{
		/// <summary>
		/// Logout has no error delegate here. Both of its outcomes take no arguments, so the
		/// handler learns nothing beyond which one fired.
		/// </summary>
		public delegate void OnCancel();
		public delegate void OnSuccess();
}

namespace AddLoginCallBackLib
{
    /// <summary>
    /// This namespace uses lowercase names. Only login completion carries data, the user id, while
    /// the required, cancel and splash notifications are bare signals.
    /// </summary>
    public delegate void onLoginComplete( string userid );
		public delegate void onLoginRequired();
		public delegate void onCancel();
		public delegate void onError( IxdalorError err );
		public delegate void onSplashComplete();
}

namespace PeopleUserCallBackLib
{
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess( IxdalorUser user );
}

namespace PeopleUsersCallBackLib
{
		/// <summary>
		/// The single-user lookup above hands back one IxdalorUser, while this namespace serves the
		/// multi-user query.
		/// </summary>
		public delegate void OnError( IxdalorError err );
		/// <summary>
		/// Besides the users, the success callback gets a IxdalorResult alongside the list.
		/// </summary>
		public delegate void OnSuccess( List<IxdalorUser> users, IxdalorResult result );
}

namespace BlacklistCallBackLib
{
		public delegate void OnError( IxdalorError err );
		/// <summary>
		/// Only user ids come back here, as strings, not IxdalorUser objects.
		/// </summary>
		public delegate void OnSuccess( List<string> listedUsers, IxdalorResult result );
}

namespace FriendPickerCallBackLib
{
		/// <summary>
		/// The picker reports two different lists: the ids invitations were sent to and the ids
		/// that were picked. Dismissal carries nothing, and no error delegate is declared.
		/// </summary>
		public delegate void onInviteSent(List<string> userIds);
		public delegate void onPicked(List<string> pickedUserIds);
		public delegate void onDismiss();
}

namespace ProfanityCallBackLib
{
		public delegate void OnError( IxdalorError err );
		/// <summary>
		/// The check reports its outcome only through the bool. Failures go to OnError instead.
		/// </summary>
		public delegate void OnSuccess( bool profane );
}

namespace OpenFriendRequestSenderCallBackLib
{
		/// <summary>
		/// Unlike the bare onDismiss delegates below, this one returns user ids when the sender is
		/// closed.
		/// </summary>
		public delegate void onDismiss(List<string> userIds);
}

namespace DialogCompleteCallBackLib
{
	/// <summary>
	/// This and the onDismiss in BalanceDialogCompleteCallBackLib share a signature but are
	/// separate types and are not interchangeable.
	/// </summary>
	public delegate void onDismiss();
}

namespace BalanceDialogCompleteCallBackLib
{
	public delegate void onDismiss();
}

namespace BankInventryCallBackLib
{
		public delegate void OnError( IxdalorError err );
		/// <summary>
		/// The bank inventory lookup returns one IxdalorItemData, while the balance button below
		/// returns only a string.
		/// </summary>
		public delegate void OnSuccess( IxdalorItemData item );
}

namespace BalanceButtonCallBackLib
{
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess( string item );
}

namespace AppdataDelEntriesCallBackLib
{
		public delegate void OnError( IxdalorError err );
		/// <summary>
		/// Deletion reports the affected keys as a list, while retrieval below returns key-to-value
		/// pairs.
		/// </summary>
		public delegate void OnSuccess( List<string> keys );
}

namespace AppdataGetEntriesCallBackLib
{
		public delegate void OnError( IxdalorError err );
		/// <summary>
		/// Entries come back as a string-to-string dictionary, so any typed values must be parsed
		/// by the handler.
		/// </summary>
		public delegate void OnSuccess( Dictionary<string,string> entries );
}

namespace AppdataUpdateEntriesCallBackLib
{
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess( List<string> keys );
}

namespace BankTranCmpCallBackLib
{
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess( IxdalorTransaction transaction );
}

namespace BankTranDlgCmpCallBackLib
{
		/// <summary>
		/// The dialog variant matches BankTranCmpCallBackLib but adds OnCancel, so a dismissed
		/// dialog is reported apart from an error.
		/// </summary>
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess( IxdalorTransaction transaction );
		public delegate void OnCancel();
}

namespace OnGetLeaderboardCallBackLib
{
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess( IxdalorLeaderboardResponse response );
}

namespace OnGetLeaderboardsCallBackLib
{
		public delegate void OnError( IxdalorError err );
		/// <summary>
		/// Lists of leaderboard responses come with a IxdalorResult, the same as other list queries.
		/// </summary>
		public delegate void OnSuccess( List<IxdalorLeaderboardResponse> response, IxdalorResult result );
}

namespace OnGetAllLeaderboardsCallBackLib
{
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess( List<IxdalorLeaderboardResponse> response, IxdalorResult result );
}

namespace LeaderboardGetScoreCallBackLib
{
		public delegate void OnError( IxdalorError err );
		/// <summary>
		/// A single-score lookup yields one IxdalorLeaderboardTopScore, and the list queries below
		/// wrap several in a List with an IxdalorResult.
		/// </summary>
		public delegate void OnSuccess( IxdalorLeaderboardTopScore score );
}

namespace LeaderboardGetTopScoresListCallBackLib
{
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess( List<IxdalorLeaderboardTopScore> scores, IxdalorResult result );
}

namespace LeaderboardGetFriendsScoresListCallBackLib
{
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess( List<IxdalorLeaderboardTopScore> scores, IxdalorResult result);
}

namespace LeaderboardUpdateCurrentUserScoreCallBackLib
{
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess( IxdalorLeaderboardTopScore score );
}

namespace LeaderboardDeleteCurrentUserScoreCallBackLib
{
		public delegate void OnError( IxdalorError err );
		/// <summary>
		/// Deleting the current user's score reports success with no data.
		/// </summary>
		public delegate void OnSuccess();
}

namespace TextdataGetEntriesCallBackLib
{
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess( List<IxdalorText> entries );
}

namespace TextdataUpdateEntriesCallBackLib
{
		public delegate void OnError( IxdalorError err );
		/// <summary>
		/// Update reports no data on success; create returns the new IxdalorText entry.
		/// </summary>
		public delegate void OnSuccess();
}

namespace TextdataCreateEntriesCallBackLib
{
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess( IxdalorText entry );
}

namespace RemoteNotificationGetEnableCallBackLib
{
		public delegate void OnError( IxdalorError err );
		/// <summary>
		/// The bool reports the current setting, while setting it in
		/// RemoteNotificationSetEnableCallBackLib returns no data.
		/// </summary>
		public delegate void OnSuccess( bool canBeNotified );
}

namespace RemoteNotificationSendCallBackLib
{
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess( IxdalorRemoteNotificationResponse response );
}

namespace RemoteNotificationSetEnableCallBackLib
{
		public delegate void OnError( IxdalorError err );
		public delegate void OnSuccess();
}

namespace RemoteNotificationHandlerCallBackLib
{
		/// <summary>
		/// The handler namespace declares only a success delegate, which receives the incoming
		/// payload.
		/// </summary>
		public delegate void OnSuccess( IxdalorRemoteNotificationPayload payload );
}

namespace MarketCodeCallBackLib
{
		/// <summary>
		/// The market code arrives as an int, and no error delegate is declared.
		/// </summary>
		public delegate void OnGetMarketCode( int market_code );
}
