/*
 * Parses one score into a IxdalorLeaderboardTopScore for the success delegate; an unparsable score
 * and any error reply both go to the error delegate.
 */
using UnityEngine;
using Ixdalor;

namespace LeaderboardGetScoreCallBackLib{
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
			try{
				response = JsonMapper.ToObject<IxdalorLeaderboardTopScore>(utf8string);
			}
			catch{
				// A bad success reply becomes error code 500 "Internal error." rather than an
				// empty score, so onError must be set even when only success replies are expected.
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
