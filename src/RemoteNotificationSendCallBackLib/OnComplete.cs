/*
 * Delivers the result of sending a push notification as a IxdalorRemoteNotificationResponse to the
 * success delegate, and error replies and unparsable results as a IxdalorError.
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
			IxdalorRemoteNotificationResponse response;
			
			try{
				response = JsonMapper.ToObject<IxdalorRemoteNotificationResponse>(utf8string);
				}
			
			catch {
				IxdalorError err = new IxdalorError();
				err.code = 500;
				err.description = "Internal error.";
				onError(err);
				return;}
			onSuccess(response);
		}
		
		public void GetonError(string key){
			IxdalorError response;
			try{
				response = JsonMapper.ToObject<IxdalorError>(key);
			}
			catch {
				response = new IxdalorError();
				response.code = 500;
				response.description = "Internal error.";
			}
			onError(response);
		}
}
}
