/*
 * Routes each result message, which arrives as one string, to the per-feature OnComplete object
 * that decodes it. Every OnComplete instance and every handler slot is static, so all
 * IxdalorCallbackManager instances share one set of them. Each public method only picks the
 * matching object and its success, error, cancel or dismiss entry point; parsing and the call into
 * user code happen inside those objects. Balance and currency-name messages bypass them and write
 * straight into IxdalorBalanceControl's static fields.
 */
using UnityEngine;
using System.Collections.Generic;
using Ixdalor;

public class IxdalorCallbackManager : IIxdalorCallback {

	/// <summary>
	/// One decoder object per request kind, created once when the class is first used. Login has
	/// several outcomes, and logout has success and cancel.
	/// </summary>
	public static AddLoginCallBackLib.OnComplete loginLib = new AddLoginCallBackLib.OnComplete();
	public static LogoutCallBackLib.OnComplete logoutLib = new LogoutCallBackLib.OnComplete();

	/// <summary>
	/// The app-data decoders differ in payload: reads produce a string dictionary, and updates
	/// produce a key list split on commas.
	/// </summary>
	public static AppdataGetEntriesCallBackLib.OnComplete getetrLib = new AppdataGetEntriesCallBackLib.OnComplete();
	public static AppdataUpdateEntriesCallBackLib.OnComplete upetrLib = new AppdataUpdateEntriesCallBackLib.OnComplete();
	public static AppdataDelEntriesCallBackLib.OnComplete deletrLib = new AppdataDelEntriesCallBackLib.OnComplete();

	public static AuthCallBackLib.OnComplete authLib = new AuthCallBackLib.OnComplete();
	
	public static BlacklistCallBackLib.OnComplete blLib = new BlacklistCallBackLib.OnComplete();
	
	/// <summary>
	/// Separate decoders for one user and for several users, each paired with its own success and
	/// error slot below (usrok/usrng and usrsok/usrsng).
	/// </summary>
	public static PeopleUserCallBackLib.OnComplete usrLib = new PeopleUserCallBackLib.OnComplete();
	public static PeopleUsersCallBackLib.OnComplete usrsLib = new PeopleUsersCallBackLib.OnComplete();

	public static ProfanityCallBackLib.OnComplete prLib = new ProfanityCallBackLib.OnComplete();
	
	/// <summary>
	/// Social dialogs report picks, sent invites and dismissals instead of success or error.
	/// </summary>
	public static FriendPickerCallBackLib.OnComplete fripickLib = new FriendPickerCallBackLib.OnComplete();
	public static DialogCompleteCallBackLib.OnComplete dlgdisLib = new DialogCompleteCallBackLib.OnComplete();
	public static OpenFriendRequestSenderCallBackLib.OnComplete ofrsLib = new OpenFriendRequestSenderCallBackLib.OnComplete();

	/// <summary>
	/// Banking covers inventory lookups, transactions shown in a dialog (which may also be
	/// cancelled) and plain transactions.
	/// </summary>
	public static BankInventryCallBackLib.OnComplete bnkinvLib = new BankInventryCallBackLib.OnComplete();
    public static BankTranDlgCmpCallBackLib.OnComplete bnktrncmpLib = new BankTranDlgCmpCallBackLib.OnComplete();
	public static BankTranCmpCallBackLib.OnComplete bnktrnLib = new BankTranCmpCallBackLib.OnComplete();

	public static TextdataGetEntriesCallBackLib.OnComplete textgetLib = new TextdataGetEntriesCallBackLib.OnComplete();
	public static TextdataCreateEntriesCallBackLib.OnComplete textcreateLib = new TextdataCreateEntriesCallBackLib.OnComplete();
	public static TextdataUpdateEntriesCallBackLib.OnComplete textupdateLib = new TextdataUpdateEntriesCallBackLib.OnComplete();

	/// <summary>
	/// The notification-handler decoder has only a success entry point and has no handler slots
	/// among the fields below.
	/// </summary>
	public static RemoteNotificationSendCallBackLib.OnComplete pushsendLib = new RemoteNotificationSendCallBackLib.OnComplete();
	public static RemoteNotificationGetEnableCallBackLib.OnComplete pushgetLib = new RemoteNotificationGetEnableCallBackLib.OnComplete();
	public static RemoteNotificationSetEnableCallBackLib.OnComplete pushsetLib = new RemoteNotificationSetEnableCallBackLib.OnComplete();
	public static RemoteNotificationHandlerCallBackLib.OnComplete pushhandleLib = new RemoteNotificationHandlerCallBackLib.OnComplete();

	/// <summary>
	/// Leaderboard metadata decoders, followed by the score-list and per-user score decoders.
	/// </summary>
	public static OnGetLeaderboardCallBackLib.OnComplete lbgetLib = new OnGetLeaderboardCallBackLib.OnComplete();
	public static OnGetLeaderboardsCallBackLib.OnComplete lbsgetLib = new OnGetLeaderboardsCallBackLib.OnComplete();
	public static OnGetAllLeaderboardsCallBackLib.OnComplete lballLib = new OnGetAllLeaderboardsCallBackLib.OnComplete();
	
	public static LeaderboardGetTopScoresListCallBackLib.OnComplete lbtopLib = new LeaderboardGetTopScoresListCallBackLib.OnComplete();
	public static LeaderboardGetFriendsScoresListCallBackLib.OnComplete lbfriendsLib = new LeaderboardGetFriendsScoresListCallBackLib.OnComplete();
	public static LeaderboardGetScoreCallBackLib.OnComplete lbscoreLib = new LeaderboardGetScoreCallBackLib.OnComplete();
	public static LeaderboardUpdateCurrentUserScoreCallBackLib.OnComplete lbupdateLib = new LeaderboardUpdateCurrentUserScoreCallBackLib.OnComplete();
	public static LeaderboardDeleteCurrentUserScoreCallBackLib.OnComplete lbdeleteLib = new LeaderboardDeleteCurrentUserScoreCallBackLib.OnComplete();

	/// <summary>
	/// Handler slots, one per outcome and request kind, typed by the delegates each callback
	/// library declares. As static reference fields, they start null.
	/// </summary>
	public static AddLoginCallBackLib.onLoginComplete      logcmp;
	public static AddLoginCallBackLib.onLoginRequired      logreq;
	public static AddLoginCallBackLib.onCancel             logcancel;
	public static AddLoginCallBackLib.onError              logerr;
	public static AddLoginCallBackLib.onSplashComplete     splashcmp;
	
	public static LogoutCallBackLib.OnSuccess  			logoutok;
	public static LogoutCallBackLib.OnCancel   			logoutcancel;

	public static AppdataGetEntriesCallBackLib.OnSuccess getetrok;
	public static AppdataGetEntriesCallBackLib.OnError   getetrng;
	public static AppdataUpdateEntriesCallBackLib.OnSuccess upetrok;
	public static AppdataUpdateEntriesCallBackLib.OnError   upetrng;
	public static AppdataDelEntriesCallBackLib.OnSuccess    deletrok;
	public static AppdataDelEntriesCallBackLib.OnError      deletrng;

	public static AuthCallBackLib.OnSuccess authok;
	public static AuthCallBackLib.OnError authng;
	public static BlacklistCallBackLib.OnSuccess blok;
	public static BlacklistCallBackLib.OnError  blng;
	public static PeopleUserCallBackLib.OnSuccess usrok;
	public static PeopleUserCallBackLib.OnError usrng;
	public static PeopleUsersCallBackLib.OnSuccess usrsok;
	public static PeopleUsersCallBackLib.OnError usrsng;

	public static ProfanityCallBackLib.OnSuccess prok;
	public static ProfanityCallBackLib.OnError prng;

	//Social
	public static FriendPickerCallBackLib.onPicked    picked;
	public static FriendPickerCallBackLib.onInviteSent invsnt;
	public static FriendPickerCallBackLib.onDismiss    friDis;
	public static DialogCompleteCallBackLib.onDismiss dlgdis;
	public static OpenFriendRequestSenderCallBackLib.onDismiss ofrsdis;
	
	//Banking
	public static BankInventryCallBackLib.OnSuccess bnkinvok;
	public static BankInventryCallBackLib.OnError   bnkinvng;
	public static BankTranDlgCmpCallBackLib.OnSuccess bnktrncmpok;
	public static BankTranDlgCmpCallBackLib.OnError   bnktrncmpng;
	public static BankTranDlgCmpCallBackLib.OnCancel  bnktrncmpcan;
	public static BankTranCmpCallBackLib.OnSuccess bnktrnok;
	public static BankTranCmpCallBackLib.OnError   bnktrnng;
	//TextData
	public static TextdataGetEntriesCallBackLib.OnSuccess  textgetok;
	public static TextdataGetEntriesCallBackLib.OnError    textgetng;
	public static TextdataCreateEntriesCallBackLib.OnSuccess  textcreateok;
	public static TextdataCreateEntriesCallBackLib.OnError    textcreateng;
	public static TextdataUpdateEntriesCallBackLib.OnSuccess  textupdateok;
	public static TextdataUpdateEntriesCallBackLib.OnError    textupdateng;
	//Push
	public static RemoteNotificationSendCallBackLib.OnSuccess pushsendok;
	public static RemoteNotificationSendCallBackLib.OnError   pushsendng;
	public static RemoteNotificationGetEnableCallBackLib.OnSuccess pushgetok;
	public static RemoteNotificationGetEnableCallBackLib.OnError   pushgetng;
	public static RemoteNotificationSetEnableCallBackLib.OnSuccess pushsetok;
	public static RemoteNotificationSetEnableCallBackLib.OnError   pushsetng;
	//Leaderboard
	public static OnGetLeaderboardCallBackLib.OnSuccess lbgetok;
	public static OnGetLeaderboardCallBackLib.OnError lbgetng;
	public static OnGetLeaderboardsCallBackLib.OnSuccess lbsgetok;
	public static OnGetLeaderboardsCallBackLib.OnError lbsgetng;
	public static OnGetAllLeaderboardsCallBackLib.OnSuccess lballok;
	public static OnGetAllLeaderboardsCallBackLib.OnError lballng;
	public static LeaderboardGetTopScoresListCallBackLib.OnSuccess lbtopok;
	public static LeaderboardGetTopScoresListCallBackLib.OnError lbtopng;
	public static LeaderboardGetFriendsScoresListCallBackLib.OnSuccess lbfriendsok;
	public static LeaderboardGetFriendsScoresListCallBackLib.OnError lbfriendsng;
	public static LeaderboardGetScoreCallBackLib.OnSuccess lbscoreok;
	public static LeaderboardGetScoreCallBackLib.OnError lbscoreng;
	public static LeaderboardUpdateCurrentUserScoreCallBackLib.OnSuccess lbupdateok;
	public static LeaderboardUpdateCurrentUserScoreCallBackLib.OnError lbupdateng;
	public static LeaderboardDeleteCurrentUserScoreCallBackLib.OnSuccess lbdeleteok;
	public static LeaderboardDeleteCurrentUserScoreCallBackLib.OnError lbdeleteng;


	
	/// <summary>
	/// Each login outcome has its own method, and all of them feed loginLib, which exposes one
	/// entry point per outcome.
	/// </summary>
	public void addLoginListenerComp(string message){
		
		loginLib.GetonComp(message);
		
	}
	public void addLoginListenerRequied(string message){	
		loginLib.GetonReqed(message);
	}
	public void  addLoginListenerError(string message){
		loginLib.GetonError(message);
	}
	public void  addLoginListenerCancel(string message){
		loginLib.GetonCancel(message);
	}
	public void  addSplashListenerComplete(string message){
		loginLib.GetonSplash(message);
	}
	/// <summary>
	/// Logout has no error path here, only completion and cancel.
	/// </summary>
	public void  LogoutComp(string message){
		logoutLib.GetonSuccess( message );
	}
	public void  LogoutCancel(string message){
		logoutLib.GetonCancel( message);
	}

	/// <summary>
	/// The raw JSON goes to getetrLib, which turns it into a string dictionary or, on a parse
	/// failure, reports an error instead.
	/// </summary>
	public void  OnGetEntriesCompleteSuccess( string message) {
		getetrLib.GetonSuccess( message );
	}
	public void  OnGetEntriesCompleteError( string message) {
		getetrLib.GetonError( message );
	}
	/// <summary>
	/// upetrLib re-encodes the text and then splits it on commas without trimming, so "a, b" yields
	/// "a" and " b".
	/// </summary>
	public void  OnUpdateEntriesCompleteSuccess(string message) {
		upetrLib.GetonSuccess( message);
	}
	public void  OnUpdateEntriesCompleteError( string message) {
		upetrLib.GetonError( message);
	}
	public void  OnDeleteEntriesCompleteSuccess(string message) {
		deletrLib.GetonSuccess( message );
	}
	public void  OnDeleteEntriesCompleteError( string message) {
		deletrLib.GetonError( message );
	}
	
	//Social//
	public void  OnGetUserCompleteSuccess(string message) {
		// User lookup results are handed on unparsed, and the decoder interprets them.
		usrLib.GetonSuccess( message );
	}
	public void  OnGetUserCompleteError( string message) {
		usrLib.GetonError( message );
	}
	public void  OnGetUsersCompleteSuccess(string message) {
		usrsLib.GetonSuccess( message );
	}
	public void  OnGetUsersCompleteError( string message) {
		usrsLib.GetonError( message );
	}
	/// <summary>
	/// Blacklist and profanity checks follow the same success and error split.
	/// </summary>
	public void  OnCheckBlacklistCompleteSuccess(string message) {
		blLib.GetonSuccess(  message);
	}
	public void  OnCheckBlacklistCompleteError( string message) {
		blLib.GetonError( message );
	}
	public void  OnCheckProfanityCompleteSuccess(string message) {
		prLib.GetonSuccess( message );
	}
	public void  OnCheckProfanityCompleteError( string message) {
		prLib.GetonError( message );
	}
	/// <summary>
	/// The friend picker has three outcomes, each with its own decoder entry point.
	/// </summary>
	public void  OnFriendPickerCompletePicked(string message) {
		fripickLib.GetonPicked( message );
	}
	public void OnFriendPickerCompleteInvite(string message) {
		fripickLib.GetonInvite( message );
	}
	public void OnFriendPickerCompleteDismiss(string message) {
		fripickLib.GetonDismiss( message );
	}

	/// <summary>
	/// Parsed here, not in the decoder: the message must be a JSON array, and each element's
	/// ToString() result is collected, so ["u1","u2"] becomes a two-item list passed to ofrsLib.
	/// </summary>
	public void OnFriendRequestCompleteDismiss(string message){
		JsonData json = JsonMapper.ToObject( message );
		List<string> userIds = new List<string>();
		for(int i = 0; i<json.Count;i++){
			userIds.Add(json[i].ToString());
		}
		ofrsLib.GetonDismiss(userIds);
	}
	
	/// <summary>
	/// The message content is ignored; only its arrival matters, since this success entry point
	/// takes no argument.
	/// </summary>
	public void OnDialogComplete(string message) {

		dlgdisLib.GetonSuccess();

	}

	/// <summary>
	/// Token authorization results are forwarded without inspection.
	/// </summary>
	public void AuthorizeTokenSuccess(string message) {
		authLib.GetonSuccess( message );
	}
	
	public void AuthorizeTokenError(string message) {
		authLib.GetonError( message );
	}
		
	//Banking//
	public void TransactionWithDialogCompleteSuccess( string message ) {

		// A transaction shown in a dialog can end three ways: success, error or cancel.
		bnktrncmpLib.GetonSuccess( message );

	}
	
	public void TransactionWithDialogCompleteError( string message  ) {

		bnktrncmpLib.GetonError( message  );

	}	
	
	public void TransactionWithDialogCompleteCancel( string message ) {
		bnktrncmpLib.GetonCancel( message );
	}
	
	/// <summary>
	/// A plain transaction has only success and error.
	/// </summary>
	public void TransactionCompleteSuccess( string message ) {
		bnktrnLib.GetonSuccess( message );
	}
	
	public void TransactionCompleteError( string message ) {		
		bnktrnLib.GetonError( message );
	}
	
	/// <summary>
	/// Item inventory results go to bnkinvLib.
	/// </summary>
	public void GetItemCompleteSuccess( string message ) {
		bnkinvLib.GetonSuccess( message );
	}
	
	public void GetItemCompleteError( string message ) {
		bnkinvLib.GetonError( message );
	}

	/// <summary>
	/// The balance result updates the shared display state in IxdalorBalanceControl instead of going
	/// through a registered handler.
	/// </summary>
	public void JPOnGetBalanceCompleteSuccess( string message ) {
		IxdalorBalanceControl.BalanceOnSuccess( message );
	}
	
	/// <summary>
	/// The error text is discarded, and the display falls back to the "--" placeholder.
	/// </summary>
	public void JPOnGetBalanceCompleteError( string message ) {
		IxdalorBalanceControl.BalanceOnError( message );
	}
	
	/// <summary>
	/// An empty or null name is ignored, so the value loaded from resources or set earlier stays. A
	/// non-empty name replaces it and also keeps the resource lookup from running later.
	/// </summary>
	public void GetvcNameStr( string message ) {
		if(!string.IsNullOrEmpty( message )){
			IxdalorBalanceControl.currencyName= message;
		}
	}
	
	/// <summary>
	/// Text-data reads, updates and creates each have their own decoder.
	/// </summary>
	public void OnTextDataGetEntriesCompleteSuccess(string message) {
		textgetLib.GetonSuccess( message );
	}
	public void OnTextDataGetEntriesCompleteError(string message) {
		textgetLib.GetonError( message );
	}
	/// <summary>
	/// Update success carries nothing to the handler, because the message is not passed on.
	/// </summary>
	public void OnTextDataUpdateEntriesCompleteSuccess(string message) {
		textupdateLib.GetonSuccess( );
	}
	public void OnTextDataUpdateEntriesCompleteError(string message) {
		textupdateLib.GetonError( message );
	}
	public void OnTextDataCreateEntriesCompleteSuccess(string message) {
		textcreateLib.GetonSuccess( message );
	}
	public void OnTextDataCreateEntriesCompleteError(string message) {
		textcreateLib.GetonError( message );
	}
	//Push
	public void OnPushSendCompleteSuccess(string message) {
		// Push sending, reading the enabled flag and setting it each use a success and error pair.
		pushsendLib.GetonSuccess( message );
	}
	public void OnPushSendCompleteError(string message) {
		pushsendLib.GetonError( message );
	}	
	
	public void OnPushGetEnableCompleteSuccess(string message) {
		pushgetLib.GetonSuccess( message );
	}
	public void OnPushGetEnableCompleteError(string message) {
		pushgetLib.GetonError( message );
	}
	
	public void OnPushSetEnableCompleteSuccess(string message) {
		pushsetLib.GetonSuccess( message );
	}
	public void OnPushSetEnableCompleteError(string message) {
		pushsetLib.GetonError( message );
	}
	
	/// <summary>
	/// Incoming notifications have only this one entry point.
	/// </summary>
	public void OnPushHandleReceivedComplete(string message) {
		pushhandleLib.GetonSuccess( message );
	}
	//Leaderboard//
	public void OnGetLeaderBoardCompleteSuccess(string message) {
		// Leaderboard metadata comes in three forms: one board, several boards or all boards.
		lbgetLib.GetonSuccess( message );
	}
	public void OnGetLeaderBoardCompleteError(string message) {
		lbgetLib.GetonError( message );
	}
	public void OnGetLeaderBoardsCompleteSuccess(string message) {
		lbsgetLib.GetonSuccess( message );
	}
	public void OnGetLeaderBoardsCompleteError(string message) {
		lbsgetLib.GetonError( message );
	}
	
	public void OnGetAllLeaderBoardsCompleteSuccess(string message) {
		lballLib.GetonSuccess( message );
	}
	public void OnGetAllLeaderBoardsCompleteError(string message) {
		lballLib.GetonError( message );
	}
	
	/// <summary>
	/// Top-score and friends-score lists arrive on separate methods with separate decoders.
	/// </summary>
	public void OnGetTopScorelistCompleteSuccess(string message) {
		lbtopLib.GetonSuccess( message );
	}
	public void OnGetTopScorelistCompleteError(string message) {
		lbtopLib.GetonError( message );
	}
	

	public void OnGetFriendScorelistCompleteSuccess(string message) {
		lbfriendsLib.GetonSuccess( message );
	}
	public void OnGetFriendScorelistCompleteError(string message) {
		lbfriendsLib.GetonError( message );
	}

	/// <summary>
	/// The single-score lookup for a leaderboard goes to lbscoreLib.
	/// </summary>
	public void OnGetScoreCompleteSuccess(string message) {
		lbscoreLib.GetonSuccess( message );
	}
	public void OnGetScoreCompleteError(string message) {
		lbscoreLib.GetonError( message );
	}
	
	/// <summary>
	/// Updating and deleting the current user's score each report success or error separately.
	/// </summary>
	public void OnUpdateUserScoreCompleteSuccess(string message) {
		lbupdateLib.GetonSuccess( message );
	}
	public void OnUpdateUserScoreCompleteError(string message) {
		lbupdateLib.GetonError( message );
	}	
	
	public void OnDeleteUserScoreCompleteSuccess(string message) {
		lbdeleteLib.GetonSuccess( message );
	}
	public void OnDeleteUserScoreCompleteError(string message) {
		lbdeleteLib.GetonError( message );
	}
	
}
