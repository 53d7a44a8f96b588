/*
 * Signals that the current user's score was deleted, ignoring the reply text, and passes error
 * replies on as a IxdalorError, using code 500 when they are not valid JSON.
 */
using UnityEngine;
using Ixdalor;


namespace LeaderboardDeleteCurrentUserScoreCallBackLib{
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
