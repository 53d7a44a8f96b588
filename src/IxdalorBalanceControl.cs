/*
 * Holds the shared static state of an on-screen balance display and the geometry helpers that size
 * it. checkValidRect and calcMainRect shape a base rect. specifyBaseRect must run after
 * subdrawRect is set, because it derives the currency-name, balance and coin rects from it. The
 * Android and iOS draw methods then render from those static rects and from valBalance and
 * currencyName. BalanceOnSuccess and BalanceOnError overwrite valBalance, so the next draw shows
 * the new text.
 */
using UnityEngine;
using System;

public class IxdalorBalanceControl:MonoBehaviour {
    public static MBG_REGION Region { get; set; }
    /// <summary>
    /// Placeholder shown until a balance arrives and again after any balance error.
    /// </summary>
    public static string valBalance = "--";
    /// <summary>
    /// Loaded lazily: while the cached name is empty, the getter reads a text resource chosen by
    /// Region (JP, or the KR file for every other region) and falls back to a fixed default when
    /// the resource is missing. Region is read only while the name is still empty, so changing it
    /// after a successful load has no effect.
    /// </summary>
    public static string currencyName {
        get {
            if (string.IsNullOrEmpty (_currencyName)) {
                if (Region == MBG_REGION.MBG_REGION_JP) {
                    TextAsset ta = (TextAsset)Resources.Load ("CurrencyNameJP", typeof(TextAsset));
                    if (ta == null) {
                        _currencyName = "MobaCoin";
                    } else {
                        _currencyName = ta.text;
                    }
                } else {
                    TextAsset ta = (TextAsset)Resources.Load ("CurrencyNameKR", typeof(TextAsset));
                    if (ta == null) {
                        _currencyName = "MobaCoin";
                    } else {
                        _currencyName = ta.text;
                    }
                }
            }
            return _currencyName;
        }
        set {
            _currencyName = value;
        }
    }
    private static string _currencyName;
    public static Rect currencyNamedrawRect;
    public static Rect balancedrawRect;
    public static Rect CoindrawRect;
    public static Rect drawRect;
    public static Rect subdrawRect;

    public static int CoiniconSize=42;
    public static int BalanceFontSize=15;
    public static int BalanceAreaWidth=60;
    public static int BalanceAreaHeight=20;
    /// <summary>
    /// The offsets in specifyBaseRect are laid out for a base 138 units wide; subdrawRect's width
    /// divided by this gives the scale factor.
    /// </summary>
    public static int BalanceBaseWidth=138;



    void Awake () {

    }
    void init () {

    }
    /// <summary>
    /// Uses GUI calls, so it must run during OnGUI. The button is drawn first with no label, so the
    /// name, balance and coin elements sit over it, and only the button's click result is returned.
    /// </summary>
    public static bool AndroidBalanceButton () {
        bool ret = GUI.Button (drawRect, string.Empty);
        GUI.TextField(currencyNamedrawRect,currencyName);
        GUI.TextField(balancedrawRect,valBalance);
        /* Label for the coin icon on the balance */
        GUI.Label(CoindrawRect, string.Empty);

        return ret;
    }
    /// <summary>
    /// Same layout as the Android version, except that the coin area is a TextArea instead of a
    /// Label.
    /// </summary>
    public static bool iOSBalanceButton (){
        bool ret = GUI.Button (drawRect,String.Empty);
        GUI.TextField(currencyNamedrawRect,currencyName);
        GUI.TextField(balancedrawRect,valBalance);
        /* Area for the coin icon on the balance */
        GUI.TextArea(CoindrawRect, string.Empty);

        return ret;
    }


    /// <summary>
    /// Maps a rect given in base units into mainRect: the offsets and size are scaled by ratio, and
    /// the offsets are shifted by mainRect's origin. mainRect's own size is not used.
    /// </summary>
    public static Rect calcSubviewRect(Rect mainRect,Rect rect,float ratio){
        Rect sub= new Rect(
            mainRect.x + rect.x * ratio,
            mainRect.y + rect.y * ratio,
            rect.width*ratio,
            rect.height*ratio);
        return sub;
    }

    /// <summary>
    /// Raises the caller's width and height to the minimum; the result is always true.
    /// </summary>
    public static bool checkValidRect(ref Rect rect){

        float width = Screen.width;
        float height = Screen.height;

        // Minimum button height is 6% of the screen height in portrait and 10% of the width
        // otherwise (a square screen counts as landscape), and never below 50. Example: 1080x1920
        // gives floor(115.2)=115 and a minimum width of 345; 800x480 gives 80 and 240.
        int buttonMinSize = 0;
        if( width < height ) {
            buttonMinSize = (int)System.Math.Floor( height * 0.06 );
        }
        else {
            buttonMinSize = (int)System.Math.Floor( width * 0.10 );
        }
        if( buttonMinSize < 50 ) {
            buttonMinSize = 50;
        }
        int minWidth = buttonMinSize * 3;

        if( rect.width < minWidth ) {
            rect.width = minWidth;
        }
        if( rect.height < buttonMinSize ) {
            rect.height = buttonMinSize;
        }
        return true;
    }

    /// <summary>
    /// Fits the largest 3:1 rect inside rect and centres it, offset by rect's origin.
    /// Example: 300x200 gives 300x100 with a y offset of 50.
    /// </summary>
    public static Rect calcMainRect(Rect rect){
        int buttonWidth  = 0;
        int buttonHeight = 0;
        double rectWidth  = rect.width;
        double rectHeight = rect.height;
        // A rect exactly 3:1 takes the else branch, where both formulas agree. rect's x and y are
        // truncated to whole numbers when they are added below.
        if( rectHeight * 3.0 > rectWidth ) {
            buttonHeight = (int)Math.Floor( rectWidth / 3.0);
            buttonWidth  = (int)Math.Floor( rectWidth );
        }
        else {
            buttonHeight = (int)Math.Floor( rectHeight );
            buttonWidth  = (int)Math.Floor( rectHeight * 3.0 );
        }
        
        // Place the center of the button.
        int buttonY = (int)Math.Floor( (rectHeight-buttonHeight) / 2.0 );
        buttonY += (int)rect.y;
        int buttonX = (int)Math.Floor( (rectWidth-buttonWidth) / 2.0 );
        buttonX += (int)rect.x;
        //Create main button area
        Rect main = new Rect( buttonX, buttonY, buttonWidth, buttonHeight );
        return main;

    }

    public static void specifyBaseRect(){
            //Create sub button rect, which based on icon. (Data fitting)
            float ratio = subdrawRect.width/BalanceBaseWidth;
            currencyNamedrawRect = calcSubviewRect(subdrawRect, new Rect(2, 5, 100, 17), ratio);
            balancedrawRect = calcSubviewRect(subdrawRect, new Rect(12, 22, 75, 20), ratio);

            /* Coin icon area */
            CoindrawRect = calcSubviewRect(subdrawRect, new Rect(90, 2, CoiniconSize, CoiniconSize), ratio);
    }

	public static void BalanceOnSuccess(string message){
	    string[] data = message.Split(',');
        // Only the first comma-separated field is kept: "250,extra" shows "250", and an empty
        // message shows an empty string.
        valBalance = data[0];
	}
	public static void BalanceOnError(string error){
        valBalance = "--";
	}
}
