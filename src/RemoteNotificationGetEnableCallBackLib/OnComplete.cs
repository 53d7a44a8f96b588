/*
 * Reports the push notification setting as a bool and passes error replies on as a IxdalorError.
 */
using UnityEngine;
using Ixdalor;

namespace RemoteNotificationGetEnableCallBackLib{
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
			// Only the exact string "true" gives true; "True", an empty string or null all give
			// false.
			bool canBeNotified = utf8string == "true";
			onSuccess(canBeNotified);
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
