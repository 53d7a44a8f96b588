/*
 * Checks the request strings IxdalorDispatcher builds for the native side: JSON arrays, JSON
 * objects in which null arguments are either written as null or left out, and comma-joined text.
 * It also checks the Shift_JIS and UTF-8 conversions, which rely on the code-page provider that
 * TestHost registers when the module loads.
 */
using System.Collections.Generic;

public class RequestTests
{
    /// <summary>
    /// AB serves as ids and as fields alike, so the same two names recur in the expected JSON.
    /// </summary>
    static readonly List<string> AB = new List<string> { "a", "b" };
    static readonly IxdalorOption Page = new IxdalorOption { start = 1, count = 10 };

    [Fact]
    public void GetAndDeleteEntriesSendKeysAsJsonArray()
    {
        Assert.Equal("[\"a\",\"b\"]", IxdalorDispatcher.getentries(AB));
        // A null key list gives an empty string for get.
        Assert.Equal("", IxdalorDispatcher.getentries(null));
        Assert.Equal("[\"a\",\"b\"]", IxdalorDispatcher.deleteentries(AB));
        // For delete, a null key list gives the empty array "[]".
        Assert.Equal("[]", IxdalorDispatcher.deleteentries(null));
    }

    [Fact]
    public void GetFriendsSendsThePackerWithTheOption()
    {
        // getfriends writes every field, including a null userIds, and nests the option as an
        // object.
        Assert.Equal("{\"userId\":\"u1\",\"userIds\":null,\"fields\":[\"a\",\"b\"],\"option\":{\"start\":1,\"count\":10}}",
            IxdalorDispatcher.getfriends("u1", AB, Page));
    }

    [Fact]
    public void GetUserAndUsersLeaveOutNullArguments()
    {
        // getuser and getusers leave out a null argument rather than writing null.
        Assert.Equal("{\"userId\":\"u1\",\"fields\":[\"a\",\"b\"]}", IxdalorDispatcher.getuser("u1", AB));
        Assert.Equal("{\"userId\":\"u1\"}", IxdalorDispatcher.getuser("u1", null));
        Assert.Equal("{\"userIds\":[\"a\",\"b\"],\"fields\":[\"a\",\"b\"]}", IxdalorDispatcher.getusers(AB, AB));
        Assert.Equal("{\"fields\":[\"a\",\"b\"]}", IxdalorDispatcher.getusers(null, AB));
    }

    [Fact]
    public void CheckBlacklistWritesTargetAndPaging()
    {
        Assert.Equal("{\"userId\":\"u1\",\"targetUserId\":\"u2\",\"OptStart\":1,\"OptCount\":10}", IxdalorDispatcher.checkblacklist("u1", "u2", Page));
        // checkblacklist writes a null target as null and flattens the option into OptStart and
        // OptCount.
        Assert.Equal("{\"userId\":\"u1\",\"targetUserId\":null,\"OptStart\":1,\"OptCount\":10}", IxdalorDispatcher.checkblacklist("u1", null, Page));
    }

    [Fact]
    public void CreateTransactionSendsItemsAndComment()
    {
        var items = new List<IxdalorBillingItem> { new IxdalorBillingItem { item = new IxdalorItemData { id = "i1" }, quantity = 2 } };
        Assert.Equal("{\"items\":[{\"item\":{\"id\":\"i1\"},\"quantity\":2}],\"comment\":\"c\"}", IxdalorDispatcher.createtransaction(items, "c"));
    }

    [Fact]
    public void TextDataRequestsJoinGroupAndIds()
    {
        Assert.Equal("g", IxdalorDispatcher.textDatagetentries("g", null));
        // Ids are wrapped in braces after the group name and a comma; with no ids only the group
        // is sent.
        Assert.Equal("g,{a,b}", IxdalorDispatcher.textDatagetentries("g", AB));
        Assert.Equal("g,e1", IxdalorDispatcher.textDatadeleteentries("g", "e1"));
    }

    [Fact]
    public void ScoreShareAndFriendRequests()
    {
        Assert.Equal("lb1", IxdalorDispatcher.deleteCurrentUserScore("lb1"));
        Assert.Equal("{\"message\":\"m\",\"title\":\"t\",\"pictureUrl\":\"p\"}", IxdalorDispatcher.shareMessage("m", "t", "p"));
        // Quotes, a backslash and a newline must survive a round trip through LitJson.
        LitJson.JsonData shared = LitJson.JsonMapper.ToObject(IxdalorDispatcher.shareMessage("say \"hi\" C:\\\n", "t", "p"));
        Assert.Equal("say \"hi\" C:\\\n", (string)shared["message"]);
        Assert.Equal("[\"a\",\"b\"]", IxdalorDispatcher.openFriendRequestSender(AB));
    }

    [Fact]
    public void TextConversions()
    {
        // Japanese text survives the trip through Shift_JIS, while Hangul, which is outside that
        // code page, comes back changed.
        Assert.Equal("日本語", IxdalorDispatcher.ToShiftJis("日本語"));
        Assert.NotEqual("한", IxdalorDispatcher.ToShiftJis("한"));
        Assert.Equal("日本語 é", IxdalorDispatcher.ToUTF8("日本語 é"));
        Assert.Equal("日本語 é", IxdalorDispatcher.UTF8ToUnicode("日本語 é"));
    }
}
