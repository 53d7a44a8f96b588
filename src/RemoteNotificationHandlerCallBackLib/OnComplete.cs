/*
 * Parses an incoming push payload for the one stored delegate; this class has no error path.
 */
using UnityEngine;
using Ixdalor;


namespace RemoteNotificationHandlerCallBackLib{
public class OnComplete{
	OnSuccess onSuccess;
	public OnComplete(){}
	
	public void SetSuccessCallBack(OnSuccess del){
		onSuccess = del;
	}

		public void GetonSuccess(string utf8string)
		{
			IxdalorRemoteNotificationPayload response = new IxdalorRemoteNotificationPayload();
			
			try{
				response = JsonMapper.ToObject<IxdalorRemoteNotificationPayload>(utf8string);
				onSuccess(response);
				}
			catch {
				// response still holds the default built before try, because the failed parse
				// assigned nothing.
				onSuccess(response);}
		}
}
}
