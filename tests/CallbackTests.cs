/*
 * Drives IxdalorCallbackManager's receiver methods directly with message strings, the way the
 * native side would, after registering delegates on its static callback-library fields, and checks
 * what those delegates receive. The libraries are static fields, so registrations persist from
 * test to test and each test overwrites the delegates it relies on before sending. Success replies
 * are checked shape by shape: paged lists, single objects, comma-split keys, booleans, verbatim
 * strings and transactions. Error replies of every library are checked in one reflective sweep
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

public class CallbackTests
{
    /// <summary>
    /// Tests register delegates on static fields of IxdalorCallbackManager and then send every
    /// message through this one instance.
    /// </summary>
    static readonly IxdalorCallbackManager M = new IxdalorCallbackManager();
    /// <summary>
    /// Tail of a paged reply, appended right after an "entry" array so the whole string closes as
    /// one JSON object; Page expects its numbers back as start 1, count 2, total 5.
    /// </summary>
    const string Paged = "\"startIndex\":1,\"itemsPerPage\":2,\"totalResults\":5}";

    /// <summary>
    /// Compares the three paging fields as one tuple, so swapping startIndex and itemsPerPage
    /// during parsing fails here.
    /// </summary>
    void Page(IxdalorResult r) => Assert.Equal((1, 2, 5), (r.start, r.count, r.total));

    [Fact]
    public void EveryErrorMethodParsesTheErrorOrFallsBackTo500()
    {
        // Collects every error that reaches any library's error delegate while one receiver is
        // being tested.
        var got = new List<IxdalorError>();
        // record only supplies a Target and Method: Delegate.CreateDelegate rebuilds it as each
        // library's own error delegate type, because an Action<IxdalorError> cannot be passed
        // where that type is expected.
        Action<IxdalorError> record = got.Add;
        foreach (FieldInfo lib in typeof(IxdalorCallbackManager).GetFields())
        {
            // Fields whose type has no SetErrorCallBack give null here, and the ?. skips them.
            MethodInfo set = lib.FieldType.GetMethod("SetErrorCallBack");
            set?.Invoke(lib.GetValue(null), new object[] { Delegate.CreateDelegate(set.GetParameters()[0].ParameterType, record.Target, record.Method) });
        }
        // Receivers are picked by name. The JP-prefixed ones are left out, and GameSideTests
        // checks one of them against the balance text instead. The count of 26 pins the set, so a
        // receiver that is added, dropped or renamed fails this assertion.
        var methods = typeof(IxdalorCallbackManager).GetMethods().Where(m => m.Name.EndsWith("Error") && !m.Name.StartsWith("JP")).ToList();
        Assert.Equal(26, methods.Count);
        foreach (MethodInfo m in methods)
        {
            // Cleared for each method so the assertion sees exactly the two errors this receiver
            // produced.
            got.Clear();
            // A well-formed error reply must reach the delegate as parsed, with code 404 and its
            // description.
            m.Invoke(M, new object[] { "{\"code\":404,\"description\":\"no user\"}" });
            // Text that is not JSON must still reach the delegate, as code 500 with "Internal
            // error.". A receiver that throws or drops the call fails the comparison.
            m.Invoke(M, new object[] { "not json" });
            Assert.Equal(new[] { (404, "no user"), (500, "Internal error.") }, got.Select(e => (e.code, e.description)));
        }
    }

    [Fact]
    public void Login()
    {
        var calls = new List<string>();
        // Login and splash messages all go through loginLib, each to the delegate of its own
        // setter; the calls list shows each arrived once, in sending order.
        var lib = IxdalorCallbackManager.loginLib;
        lib.SetCompCallBack(id => calls.Add("comp " + id));
        lib.SetReqedCallBack(() => calls.Add("required"));
        lib.SetCancelCallBack(() => calls.Add("cancel"));
        lib.SetSplashCompleteCallBack(() => calls.Add("splash"));
        M.addLoginListenerComp("u1");
        // Receivers that carry no data still take a string parameter, so an empty message is sent.
        M.addLoginListenerRequied("");
        M.addLoginListenerCancel("");
        M.addSplashListenerComplete("");
        Assert.Equal(new[] { "comp u1", "required", "cancel", "splash" }, calls);
    }

    [Fact]
    public void Logout()
    {
        var calls = new List<string>();
        // Success and cancel have separate delegates on the same library; the order in calls
        // proves each receiver reached only its own.
        IxdalorCallbackManager.logoutLib.SetSuccessCallBack(() => calls.Add("ok"));
        IxdalorCallbackManager.logoutLib.SetCancelCallBack(() => calls.Add("cancel"));
        M.LogoutComp("");
        M.LogoutCancel("");
        Assert.Equal(new[] { "ok", "cancel" }, calls);
    }

    [Fact]
    public void GetEntriesGivesDictionaryOr500WhenUnreadable()
    {
        // Both start null, so the assertions can tell which delegate actually ran.
        Dictionary<string, string> entries = null;
        IxdalorError error = null;
        IxdalorCallbackManager.getetrLib.SetSuccessCallBack(e => entries = e);
        IxdalorCallbackManager.getetrLib.SetErrorCallBack(e => error = e);
        // A flat JSON object of string values becomes a dictionary with the same keys and values.
        M.OnGetEntriesCompleteSuccess("{\"k1\":\"v1\",\"k2\":\"v2\"}");
        Assert.Equal(new Dictionary<string, string> { ["k1"] = "v1", ["k2"] = "v2" }, entries);
        // An unclosed "[" cannot be parsed; the success receiver reports it to the error delegate
        // as code 500 rather than throwing.
        M.OnGetEntriesCompleteSuccess("[");
        Assert.Equal(500, error.code);
    }

    [Fact]
    public void UpdateAndDeleteEntriesSplitKeysUnlessUnderThreeCharacters()
    {
        // Update and delete share one list, so got holds four results in sending order.
        var got = new List<List<string>>();
        IxdalorCallbackManager.upetrLib.SetSuccessCallBack(got.Add);
        IxdalorCallbackManager.deletrLib.SetSuccessCallBack(got.Add);
        // "k1,k2" splits on commas into k1 and k2.
        M.OnUpdateEntriesCompleteSuccess("k1,k2");
        // A two-character message yields a list that joins to an empty string instead of being
        // split.
        M.OnUpdateEntriesCompleteSuccess("ab");
        // The empty key between two commas is kept, which shows up after joining as "k1||k3".
        M.OnDeleteEntriesCompleteSuccess("k1,,k3");
        // "a," is also two characters, so it too gives an empty join even though it contains a
        // comma.
        M.OnDeleteEntriesCompleteSuccess("a,");
        Assert.Equal(new[] { "k1|k2", "", "k1||k3", "" }, got.Select(k => string.Join("|", k)));
    }

    [Fact]
    public void GetUserAndUsers()
    {
        IxdalorUser user = null;
        List<IxdalorUser> users = null;
        IxdalorCallbackManager.usrLib.SetSuccessCallBack(u => user = u);
        // The users reply holds objects in "entry", while the blacklist reply holds bare strings;
        // both carry the same paging tail, which Page checks.
        IxdalorCallbackManager.usrsLib.SetSuccessCallBack((u, r) => { users = u; Page(r); });
        M.OnGetUserCompleteSuccess("{\"id\":\"u1\"}");
        M.OnGetUsersCompleteSuccess("{\"entry\":[{\"id\":\"u2\"},{\"id\":\"u3\"}]," + Paged);
        Assert.Equal("u1", user.id);
        Assert.Equal(new[] { "u2", "u3" }, users.Select(u => u.id));
    }

    [Fact]
    public void CheckBlacklistGivesIdsAndPaging()
    {
        List<string> ids = null;
        IxdalorCallbackManager.blLib.SetSuccessCallBack((l, r) => { ids = l; Page(r); });
        // Ids arrive as a JSON array of strings, not objects.
        M.OnCheckBlacklistCompleteSuccess("{\"entry\":[\"u2\",\"u3\"]," + Paged);
        Assert.Equal(new[] { "u2", "u3" }, ids);
    }

    [Fact]
    public void ProfanityAndPushEnabledAreTrueOnlyForTrue()
    {
        var got = new List<bool>();
        IxdalorCallbackManager.prLib.SetSuccessCallBack(got.Add);
        IxdalorCallbackManager.pushgetLib.SetSuccessCallBack(got.Add);
        // Only the exact lowercase "true" counts: "True" gives false for profanity, and "false"
        // gives false for push.
        M.OnCheckProfanityCompleteSuccess("true");
        M.OnCheckProfanityCompleteSuccess("True");
        M.OnPushGetEnableCompleteSuccess("true");
        M.OnPushGetEnableCompleteSuccess("false");
        Assert.Equal(new[] { true, false, true, false }, got);
    }

    [Fact]
    public void FriendPickerSplitsIdsAndDismisses()
    {
        var got = new List<string>();
        var lib = IxdalorCallbackManager.fripickLib;
        // Picked and invited ids arrive comma-separated and are split into lists; dismiss carries
        // no data.
        lib.SetPickedCallBack(l => got.Add("picked " + string.Join("|", l)));
        lib.SetInviteCallBack(l => got.Add("invite " + string.Join("|", l)));
        lib.SetDismissCallBack(() => got.Add("dismiss"));
        M.OnFriendPickerCompletePicked("a,b");
        M.OnFriendPickerCompleteInvite("c");
        M.OnFriendPickerCompleteDismiss("");
        Assert.Equal(new[] { "picked a|b", "invite c", "dismiss" }, got);
    }

    [Fact]
    public void FriendRequestAndDialogDismiss()
    {
        List<string> ids = null;
        bool dialog = false;
        IxdalorCallbackManager.ofrsLib.SetSuccessCallBack(l => ids = l);
        IxdalorCallbackManager.dlgdisLib.SetSuccessCallBack(() => dialog = true);
        // Unlike the picker's comma-separated ids, the friend-request dismiss message is a JSON
        // array.
        M.OnFriendRequestCompleteDismiss("[\"a\",\"b\"]");
        M.OnDialogComplete("");
        Assert.Equal(new[] { "a", "b" }, ids);
        Assert.True(dialog);
    }

    [Fact]
    public void AuthorizeTokenGivesVerifier()
    {
        string verifier = null;
        IxdalorCallbackManager.authLib.SetSuccessCallBack(v => verifier = v);
        // The verifier is passed on verbatim.
        M.AuthorizeTokenSuccess("v1");
        Assert.Equal("v1", verifier);
    }

    [Fact]
    public void TransactionsParseOrKeepSentinelOrGiveEmpty()
    {
        var got = new List<IxdalorTransaction>();
        bool cancelled = false;
        IxdalorCallbackManager.bnktrncmpLib.SetSuccessCallBack(got.Add);
        IxdalorCallbackManager.bnktrncmpLib.SetCancelCallBack(() => cancelled = true);
        IxdalorCallbackManager.bnktrnLib.SetSuccessCallBack(got.Add);
        // Both transaction receivers get the same three messages, so got ends with six
        // transactions, three per receiver, in sending order.
        foreach (Action<string> send in new Action<string>[] { M.TransactionWithDialogCompleteSuccess, M.TransactionCompleteSuccess })
        {
            send("{\"items\":[{\"item\":{\"id\":\"i1\"},\"quantity\":2}],\"comment\":\"c\"}");
            // This exact text is not JSON. It is still handed to the success delegate, as a
            // transaction whose comment is the text and whose items are null.
            send("json serialize error:");
            // Any other unreadable text gives an empty transaction, with comment and items both
            // null, on the success delegate.
            send("not json");
        }
        M.TransactionWithDialogCompleteCancel("");
        Assert.True(cancelled);
        // i takes the values 0 and 3, the first index of each receiver's three results.
        for (int i = 0; i < 6; i += 3)
        {
            Assert.Equal(("i1", 2, "c"), (got[i].items[0].item.id, got[i].items[0].quantity, got[i].comment));
            Assert.Equal(("json serialize error:", null), (got[i + 1].comment, got[i + 1].items));
            Assert.Equal((null, null), (got[i + 2].comment, got[i + 2].items));
        }
    }

    [Fact]
    public void GetItemParsesOr500WhenUnreadable()
    {
        var got = new List<string>();
        IxdalorCallbackManager.bnkinvLib.SetSuccessCallBack(i => got.Add(i.id));
        IxdalorCallbackManager.bnkinvLib.SetErrorCallBack(e => got.Add("error " + e.code));
        M.GetItemCompleteSuccess("{\"id\":\"i1\"}");
        // Truncated JSON goes to the error delegate as code 500.
        M.GetItemCompleteSuccess("{\"id\":");
        Assert.Equal(new[] { "i1", "error 500" }, got);
        // An exception thrown by the game's own delegate must reach the caller rather than be
        // turned into an error. The list therefore ends at "i2", with no second "error 500".
        IxdalorCallbackManager.bnkinvLib.SetSuccessCallBack(i => { got.Add(i.id); throw new InvalidOperationException(); });
        Assert.Throws<InvalidOperationException>(() => M.GetItemCompleteSuccess("{\"id\":\"i2\"}"));
        Assert.Equal(new[] { "i1", "error 500", "i2" }, got);
    }

    [Fact]
    public void TextData()
    {
        List<IxdalorText> texts = null;
        IxdalorText created = null;
        bool updated = false;
        IxdalorCallbackManager.textgetLib.SetSuccessCallBack(l => texts = l);
        IxdalorCallbackManager.textcreateLib.SetSuccessCallBack(t => created = t);
        IxdalorCallbackManager.textupdateLib.SetSuccessCallBack(() => updated = true);
        // Fields absent from an entry stay null, as e2's groupName and data show.
        M.OnTextDataGetEntriesCompleteSuccess("[{\"id\":\"e1\",\"groupName\":\"g\",\"data\":\"hi\"},{\"id\":\"e2\"}]");
        M.OnTextDataCreateEntriesCompleteSuccess("{\"id\":\"e3\",\"groupName\":\"g\",\"data\":\"new\"}");
        // The body here is not JSON, and it still triggers the parameterless delegate.
        M.OnTextDataUpdateEntriesCompleteSuccess("ignored");
        Assert.Equal(new[] { ("e1", "g", "hi"), ("e2", null, null) }, texts.Select(t => (t.id, t.groupName, t.data)));
        Assert.Equal(("e3", "g", "new"), (created.id, created.groupName, created.data));
        Assert.True(updated);
    }

    [Fact]
    public void PushSendSetAndReceived()
    {
        IxdalorRemoteNotificationResponse sent = null;
        IxdalorRemoteNotificationPayload received = null;
        bool set = false;
        IxdalorCallbackManager.pushsendLib.SetSuccessCallBack(r => sent = r);
        IxdalorCallbackManager.pushsetLib.SetSuccessCallBack(() => set = true);
        IxdalorCallbackManager.pushhandleLib.SetSuccessCallBack(p => received = p);
        // A send reply parses into recipientId and data, a set reply carries nothing, and a
        // received push parses into its payload.
        M.OnPushSendCompleteSuccess("{\"recipientId\":\"u2\",\"data\":\"hello\"}");
        M.OnPushSetEnableCompleteSuccess("");
        M.OnPushHandleReceivedComplete("{\"data\":\"ping\"}");
        Assert.Equal(("u2", "hello"), (sent.recipientId, sent.data));
        Assert.True(set);
        Assert.Equal("ping", received.data);
    }

    [Fact]
    public void LeaderboardLists()
    {
        var got = new List<string>();
        // Local functions let one handler serve two libraries with the same delegate shape; each
        // checks paging and appends the ids it got.
        void Boards(List<IxdalorLeaderboardResponse> l, IxdalorResult r) { Page(r); got.Add(string.Join("|", l.Select(b => b.id))); }
        void Scores(List<IxdalorLeaderboardTopScore> l, IxdalorResult r) { Page(r); got.Add(string.Join("|", l.Select(s => s.userId + "=" + s.value))); }
        IxdalorCallbackManager.lbsgetLib.SetSuccessCallBack(Boards);
        IxdalorCallbackManager.lballLib.SetSuccessCallBack(Boards);
        IxdalorCallbackManager.lbtopLib.SetSuccessCallBack(Scores);
        IxdalorCallbackManager.lbfriendsLib.SetSuccessCallBack(Scores);
        M.OnGetLeaderBoardsCompleteSuccess("{\"entry\":[{\"id\":\"lb1\"},{\"id\":\"lb2\"}]," + Paged);
        M.OnGetAllLeaderBoardsCompleteSuccess("{\"entry\":[{\"id\":\"lb3\"}]," + Paged);
        // value is a double: 12.5 prints as 12.5 and 3 prints as 3, which gives the expected
        // "u1=12.5|u2=3".
        M.OnGetTopScorelistCompleteSuccess("{\"entry\":[{\"userId\":\"u1\",\"value\":12.5},{\"userId\":\"u2\",\"value\":3}]," + Paged);
        M.OnGetFriendScorelistCompleteSuccess("{\"entry\":[{\"userId\":\"u3\",\"value\":7}]," + Paged);
        Assert.Equal(new[] { "lb1|lb2", "lb3", "u1=12.5|u2=3", "u3=7" }, got);
    }

    [Fact]
    public void LeaderboardSingleRepliesOr500WhenUnreadable()
    {
        var got = new List<string>();
        bool deleted = false;
        IxdalorCallbackManager.lbgetLib.SetSuccessCallBack(b => got.Add(b.id));
        IxdalorCallbackManager.lbscoreLib.SetSuccessCallBack(s => got.Add(s.userId + "=" + s.value));
        IxdalorCallbackManager.lbupdateLib.SetSuccessCallBack(s => got.Add(s.userId + "=" + s.value));
        IxdalorCallbackManager.lbdeleteLib.SetSuccessCallBack(() => deleted = true);
        IxdalorCallbackManager.lbgetLib.SetErrorCallBack(e => got.Add("get " + e.code));
        IxdalorCallbackManager.lbscoreLib.SetErrorCallBack(e => got.Add("score " + e.code));
        IxdalorCallbackManager.lbupdateLib.SetErrorCallBack(e => got.Add("update " + e.code));
        // One message carries both a leaderboard id and score fields, so the same text feeds all
        // three receivers; the second pass sends unreadable text.
        foreach (string message in new[] { "{\"id\":\"lb1\",\"userId\":\"u1\",\"value\":42}", "not json" })
        {
            M.OnGetLeaderBoardCompleteSuccess(message);
            M.OnGetScoreCompleteSuccess(message);
            M.OnUpdateUserScoreCompleteSuccess(message);
        }
        M.OnDeleteUserScoreCompleteSuccess("");
        // The first pass yields lb1 and the score twice, one from the score getter and one from
        // the update. The second pass yields one code-500 error per receiver, in call order.
        Assert.Equal(new[] { "lb1", "u1=42", "u1=42", "get 500", "score 500", "update 500" }, got);
        Assert.True(deleted);
    }
}
