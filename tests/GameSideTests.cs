/*
 * Exercises the game-facing code: IxdalorBalanceControl's layout, drawing and currency name, the
 * balance managers that reach the native library, the dashboard observer, a TestUI panel, and
 * callback libraries called directly. GUI records every control drawn in GUI.drawn and treats
 * GUI.click as the pointer. Tests therefore clear drawn, set click, draw, and compare the recorded
 * controls. Static state such as GUI, Screen and the balance control is shared across tests, which
 * is why parallel runs are disabled above.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using Ixdalor;
using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs Host.Start when the test assembly loads, before any test. This registers the code-page
/// encodings and resolves DllImports to the library Host names next to the tests.
/// </summary>
static class TestHost
{
    // The host's part, as the example does it.
    [ModuleInitializer]
    internal static void Start() => Host.Start();
}

public class GameSideTests
{
    static readonly IxdalorCallbackManager M = new IxdalorCallbackManager();

    /// <summary>
    /// Formats each recorded control as "Control x,y,width,height text", the form the expected
    /// arrays use.
    /// </summary>
    static string[] Drawn() => GUI.drawn.Select(d => $"{d.control} {d.rect.x},{d.rect.y},{d.rect.width},{d.rect.height} {d.text}").ToArray();

    [Fact]
    public void BalanceButtonsDrawNameBalanceAndCoinAndReportTheClick()
    {
        IxdalorBalanceControl.currencyName = "Gold";
        IxdalorBalanceControl.valBalance = "120";
        IxdalorBalanceControl.drawRect = new Rect(0, 0, 138, 46);
        IxdalorBalanceControl.subdrawRect = IxdalorBalanceControl.drawRect;
        // Runs after drawRect and subdrawRect are set, because the field, label and coin rects
        // drawn below come out of it.
        IxdalorBalanceControl.specifyBaseRect();
        GUI.drawn.Clear();
        // (10,10) lies inside the 138 by 46 button at the origin, so the Android button reports a
        // click; (200,10) lies outside it.
        GUI.click = new Vector2(10, 10);
        Assert.True(IxdalorBalanceControl.AndroidBalanceButton());
        GUI.click = new Vector2(200, 10);
        Assert.False(IxdalorBalanceControl.iOSBalanceButton());
        string[] android = { "Button 0,0,138,46 ", "TextField 2,5,100,17 Gold", "TextField 12,22,75,20 120", "Label 90,2,42,42 " };
        // Android draws the button, two text fields and a Label for the coin. iOS draws the same
        // first three controls and then a TextArea in the Label's place.
        Assert.Equal(android.Concat(android.Take(3)).Append("TextArea 90,2,42,42 "), Drawn());
    }

    [Fact]
    public void CurrencyNameComesFromTheRegionsResourceOrTheDefault()
    {
        // Resources.Load looks for name plus ".txt" under Resources in the current directory.
        Directory.CreateDirectory("Resources");
        File.WriteAllText("Resources/CurrencyNameJP.txt", "Yen coin");
        File.WriteAllText("Resources/CurrencyNameKR.txt", "Won coin");
        var names = new List<string>();
        foreach (MBG_REGION region in new[] { MBG_REGION.MBG_REGION_JP, MBG_REGION.MBG_REGION_US, MBG_REGION.MBG_REGION_KR })
        {
            IxdalorBalanceControl.Region = region;
            // Setting null makes the getter reload for the current Region. The expected list gives
            // JP its own file and gives US the same text as KR.
            IxdalorBalanceControl.currencyName = null;
            names.Add(IxdalorBalanceControl.currencyName);
        }
        Directory.Delete("Resources", true);
        IxdalorBalanceControl.currencyName = null;
        // With the directory gone, the name falls back to a default that is neither empty nor
        // either file's text.
        string fallback = IxdalorBalanceControl.currencyName;
        Assert.Equal(new[] { "Yen coin", "Won coin", "Won coin" }, names);
        Assert.False(string.IsNullOrEmpty(fallback) || names.Contains(fallback));
    }

    [Fact]
    public void CurrencyNameFromTheNativeSideUnlessEmpty()
    {
        M.GetvcNameStr("Gems");
        // An empty name from the native side leaves the previous name in place.
        M.GetvcNameStr("");
        Assert.Equal("Gems", IxdalorBalanceControl.currencyName);
    }

    [Fact]
    public void LayoutFollowsTheWorkedExamples()
    {
        // Each base value is scaled by the factor and the origin is added: 100+2×2=104, 50+5×2=60,
        // 100×2=200, 17×2=34.
        Rect sub = IxdalorBalanceControl.calcSubviewRect(new Rect(100, 50, 0, 0), new Rect(2, 5, 100, 17), 2);
        Assert.Equal((104f, 60f, 200f, 34f), (sub.x, sub.y, sub.width, sub.height));
        IxdalorBalanceControl.drawRect = new Rect(10, 20, 0, 0);
        // The result is a 3:1 box centered in the given rect. Width 276 gives height 92, and y is
        // 10+(120−92)/2=24.
        Rect main = IxdalorBalanceControl.calcMainRect(new Rect(20, 10, 276, 120));
        Assert.Equal((20f, 24f, 276f, 92f), (main.x, main.y, main.width, main.height));
        // Here the height limits: 100 gives width 300, and x is 40+(600−300)/2=190.
        main = IxdalorBalanceControl.calcMainRect(new Rect(40, 30, 600, 100));
        Assert.Equal((190f, 30f, 300f, 100f), (main.x, main.y, main.width, main.height));
        IxdalorBalanceControl.subdrawRect = new Rect(0, 0, 276, 92);
        IxdalorBalanceControl.specifyBaseRect();
        Rect coin = IxdalorBalanceControl.CoindrawRect;
        // A 276 by 92 subview puts the 84-pixel square coin at (180,4).
        Assert.Equal((180f, 4f, 84f, 84f), (coin.x, coin.y, coin.width, coin.height));
        Screen.width = 1280;
        Screen.height = 720;
        Rect small = new Rect(0, 0, 10, 10);
        // A rect that is too small returns true and is enlarged: 384 is three tenths of the 1280
        // width, and 128 is a third of 384.
        Assert.True(IxdalorBalanceControl.checkValidRect(ref small));
        Assert.Equal((384f, 128f), (small.width, small.height));
    }

    [Fact]
    public void GetBalanceReachesTheNativeSideAndTheReplySetsTheBalance()
    {
        IxdalorBalanceManagerAndroid.getBalance();
        // The reply is "amount,currency", and the balance text keeps the part before the comma; an
        // error reply sets it to "--".
        M.JPOnGetBalanceCompleteSuccess("120,JPY");
        Assert.Equal("120", IxdalorBalanceControl.valBalance);
        M.JPOnGetBalanceCompleteError("{}");
        Assert.Equal("--", IxdalorBalanceControl.valBalance);
    }

    [Fact]
    public void NativeBalanceButtonShowsAndHides()
    {
        // These calls go through DllImport to the library Host.Start resolved; the test only
        // checks that neither call throws.
        Assert.Null(Record.Exception(() => IxdalorBalanceManageriOS.IxdalorSocialRequestDispatchershowBalanceButton(1, 2, 3, 4)));
        Assert.Null(Record.Exception(() => IxdalorBalanceManageriOS.hideBalanceButton()));
    }

    [Fact]
    public void DashboardObserverRaisesToSubscribersOnly()
    {
        var observer = IxdalorDashboardObserver.Instance;
        // Raising an event with no subscribers must not throw, and it records nothing.
        observer.OnOpen(EventArgs.Empty);
        var got = new List<string>();
        EventHandler open = (s, e) => got.Add("open"), dismiss = (s, e) => got.Add("dismiss");
        observer.Open += open;
        observer.Dismiss += dismiss;
        observer.OnOpen(EventArgs.Empty);
        observer.OnDismiss(EventArgs.Empty);
        // Handlers are removed because Instance is shared with every other test.
        observer.Open -= open;
        observer.Dismiss -= dismiss;
        Assert.Equal(new[] { "open", "dismiss" }, got);
    }

    class Panel : TestUI
    {
        protected override void MakeButtons()
        {
            // Eight buttons let the test find B7's place in TestUI's grid. makeButton is true when
            // its button was clicked, and Log sets announceString.
            for (int i = 0; i < 8; i++)
                if (makeButton("B" + i)) Log("clicked B" + i);
        }
    }

    [Fact]
    public void TestUIGridClickAndEnd()
    {
        Screen.width = 1920;
        Screen.height = 1080;
        var panel = new Panel { IsVisible = true };
        GUI.drawn.Clear();
        // On a 1920 by 1080 screen, (790,200) falls inside B7 at 782,192,360,90; entry 8 is the
        // End button TestUI draws after MakeButtons.
        GUI.click = new Vector2(790, 200);
        panel.OnGUI();
        Assert.Equal("clicked B7", panel.announceString);
        Assert.Equal("Button 782,192,360,90 B7", Drawn()[7]);
        Assert.Equal("Button 1280,972,630,98 End", Drawn()[8]);
        // Clicking End hides the panel, and a hidden panel draws nothing.
        GUI.click = new Vector2(1300, 1000);
        panel.OnGUI();
        Assert.False(panel.IsVisible);
        GUI.drawn.Clear();
        panel.OnGUI();
        Assert.Empty(GUI.drawn);
    }

    [Fact]
    public void PlayerInviterSplitsIdsAndSkipsEmpty()
    {
        var lib = new PlayerInviterCallBackLib.OnComplete();
        // Calls made before any delegate is set must not throw, and they add nothing.
        lib.GetonInvite("a,b");
        lib.GetonDismiss();
        var got = new List<string>();
        lib.SetInviteCallBack(l => got.Add(string.Join("|", l)));
        lib.SetDismissCallBack(() => got.Add("dismiss"));
        lib.GetonInvite("a,b");
        // An empty id string does not reach the invite delegate.
        lib.GetonInvite("");
        lib.GetonDismiss();
        Assert.Equal(new[] { "a|b", "dismiss" }, got);
    }

    [Fact]
    public void MarketCodeBalanceButtonAndBalanceDialogCallbacks()
    {
        var got = new List<string>();
        var market = new MarketCodeCallBackLib.OnComplete();
        market.SetMarketCodeCallBack(c => got.Add("market " + c));
        market.GetMarketCode(3);
        var button = new BalanceButtonCallBackLib.OnComplete();
        button.SetSuccessCallBack(s => got.Add("button " + s));
        button.SetErrorCallBack(e => got.Add("error " + e.code));
        button.GetonSuccess("tapped");
        button.GetonError("{\"code\":401}");
        // {"code":401} parses as 401, while unreadable text falls back to 500.
        button.GetonError("not json");
        var dialog = new BalanceDialogCompleteCallBackLib.OnComplete();
        dialog.SetSuccessCallBack(() => got.Add("dialog"));
        dialog.GetonSuccess();
        Assert.Equal(new[] { "market 3", "button tapped", "error 401", "error 500", "dialog" }, got);
    }
}
