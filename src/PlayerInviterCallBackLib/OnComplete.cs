using System;
using System.Collections.Generic;

namespace PlayerInviterCallBackLib
{

	#region Delegates and Classes to replace IOS Plug-In Callbacks
	public delegate void onDismiss();
	public delegate void onInviteSent(List<string> userIds);
    
    public class OnComplete {
		
		// Declare onInvite(callback delegate method) and onDis(callback delegate method)
		private onInviteSent onInvite;
		private onDismiss onDis;
		
		public OnComplete () {		
	
		}
		
		/// <summary>
		/// Replaces any earlier handler; passing null turns invitation events off.
		/// </summary>
		public void SetInviteCallBack (onInviteSent del) {
			onInvite = del;
		}
		
		public void SetDismissCallBack (onDismiss del) {
			onDis = del;
		}
		
        /// <summary>
		/// Passes the invited player ids to the invite callback.
		/// </summary>
		/// <param name="key">Comma-separated player ids.</param>
		public void GetonInvite(string key) {
			// Does nothing when no invite handler is set or the id list is null or empty, so the
			// handler never receives an empty list.
			if (this.onInvite != null && !string.IsNullOrEmpty(key)) {
				// Split keeps empty entries and surrounding spaces, so "a,,b" yields three ids
				// including an empty one.
				String[] keyArr =key.Split(',');
                List<string> l = new List<string>();
                foreach (var k in keyArr) 
                {
                    l.Add (k);
                }
				this.onInvite(l);
			}
		}
		
        /// <summary>
		/// Invokes the dismiss callback.
		/// </summary>
		public void GetonDismiss() {
			if (this.onDis != null){
				this.onDis();
			}
		}	
    }
}

#endregion
