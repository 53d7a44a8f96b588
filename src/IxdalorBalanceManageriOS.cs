/*
 * Binds two functions linked into the iOS app binary ("__Internal") that show and hide a native
 * balance button.
 */
using System.Runtime.InteropServices;

public class IxdalorBalanceManageriOS{
	/// <summary>
	/// Position and size are passed as whole numbers, so the caller must convert float Rect values
	/// first.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, EntryPoint = "IxdalorSocialRequestDispatchershowBalanceButton")]
	public static extern void IxdalorSocialRequestDispatchershowBalanceButton(int x,int y,int width ,int height);
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, EntryPoint = "IxdalorSocialRequestDispatcherhideBalanceButton")]
	public static extern void IxdalorSocialRequestDispatcherhideBalanceButton();

    /// <summary>
    /// Removes the native balance button; it is shown through
    /// IxdalorSocialRequestDispatchershowBalanceButton.
    /// </summary>
    public static void hideBalanceButton(){
        IxdalorSocialRequestDispatcherhideBalanceButton();
    }
}
