/*
 * Signals that the push notification setting was stored, ignoring the reply text, and turns error
 * replies into a IxdalorError with a code-500 fallback for unreadable JSON.
 */
using UnityEngine;
using Ixdalor;



namespace RemoteNotificationSetEnableCallBackLib{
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
			onSuccess();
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
