/*
 * Reports the current user's updated score, parsed as a IxdalorLeaderboardTopScore, to the success
 * delegate; parse failures and error replies go to the error delegate.
 */
using UnityEngine;
using Ixdalor;




namespace LeaderboardUpdateCurrentUserScoreCallBackLib{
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
			IxdalorLeaderboardTopScore response;
			try{	response = JsonMapper.ToObject<IxdalorLeaderboardTopScore>(utf8string);
			}
			catch{
				// An unreadable success reply is turned into a code-500 IxdalorError, so both
				// delegates must be set before a success reply arrives.
				IxdalorError err = new IxdalorError();
				err.code = 500;
				err.description = "Internal error.";
				onError(err);
				return;
			}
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
