/*
 * Parses an incoming push payload for the one stored delegate; this class has no error path, so a
 * payload that cannot be parsed throws to the caller.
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
			IxdalorRemoteNotificationPayload response = JsonMapper.ToObject<IxdalorRemoteNotificationPayload>(utf8string);
			onSuccess(response);
		}
}
}
