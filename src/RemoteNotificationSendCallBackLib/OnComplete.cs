/*
 * Delivers the result of sending a push notification as a IxdalorRemoteNotificationResponse to the
 * success delegate, and error replies as a IxdalorError.
 */
using UnityEngine;
using Ixdalor;



namespace RemoteNotificationSendCallBackLib{
public class OnComplete{
	OnSuccess onSuccess;
	OnError onError;
public OnComplete(){}

public void SetSuccessCallBack(OnSuccess del){
	onSuccess = del;
}

public void SetErrorCallBack(OnError del){
	onError = del;
}

		public void GetonSuccess(string utf8string)
		{
			IxdalorRemoteNotificationResponse response = new IxdalorRemoteNotificationResponse();
			
			try{
				response = JsonMapper.ToObject<IxdalorRemoteNotificationResponse>(utf8string);
				onSuccess(response);
				}
			
			catch {
				// A reply that cannot be parsed is still reported as success, with a fresh default
				// response object.
				response = new IxdalorRemoteNotificationResponse();
				onSuccess(response);}
		}
		
		public void GetonError(string key){
			IxdalorError response;
			try{
				response = JsonMapper.ToObject<IxdalorError>(key);
				onError(response);
			}
			catch {
				response = new IxdalorError();
				response.code = 500;
				response.description = "Internal error.";
				onError(response);
			}
		}
}
}
