/*
 * Parses one leaderboard into a IxdalorLeaderboardResponse for the success delegate; unparsable
 * success replies and all error replies reach the error delegate.
 */
using UnityEngine;
using Ixdalor;

namespace OnGetLeaderboardCallBackLib{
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
			IxdalorLeaderboardResponse response;
			try{
				response = JsonMapper.ToObject<IxdalorLeaderboardResponse>(utf8string);
			}
			catch{
				// As in the inventory adapter, a bad success reply is reported here as error code
				// 500, not as an empty success.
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
