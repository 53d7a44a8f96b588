/*
 * Provides one shared observer, created eagerly in a static field and reached through Instance.
 * Calling OnOpen or OnDismiss raises the Open or Dismiss event to its subscribers, and with no
 * subscribers the calls do nothing.
 */
using System;


/// <summary>
///  DashboardObserver
/// </summary>
public class IxdalorDashboardObserver {
    private static readonly IxdalorDashboardObserver instance = new IxdalorDashboardObserver();
    public static IxdalorDashboardObserver Instance {
        get {
            return instance;
        }
    }
    private IxdalorDashboardObserver(){
    }
    public event EventHandler Open;
    public event EventHandler Dismiss;
    public void OnOpen (EventArgs e) {
        if (Open != null) {
            this.Open(this, e);
        }
    }
    public void OnDismiss (EventArgs e) {
        if (Dismiss != null) {
            this.Dismiss(this, e);
        }
    }
}
