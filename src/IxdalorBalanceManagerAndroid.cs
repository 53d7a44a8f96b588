/*
 * Forwards a balance request to a native library through a call that takes no arguments and
 * returns nothing, so any result must come back by a separate path.
 */
using System.Runtime.InteropServices;

public class IxdalorBalanceManagerAndroid {
    [DllImport ("libmobage", CallingConvention = CallingConvention.Cdecl, EntryPoint = "IxdalorSocialRequestDispatchergetBalance")]
	public static extern void IxdalorSocialRequestDispatchergetBalance ();
    public static void getBalance(){
        IxdalorSocialRequestDispatchergetBalance();
    }
}
