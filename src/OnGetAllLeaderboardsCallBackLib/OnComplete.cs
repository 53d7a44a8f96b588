/*
 * Handles all leaderboards in the same way as the paged leaderboard adapter: a list of
 * IxdalorLeaderboardResponse plus start, count and total go to the success delegate, and errors go
 * to the error delegate.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixdalor;


namespace OnGetAllLeaderboardsCallBackLib{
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
			JsonData jdLeaderboards = JsonMapper.ToObject(utf8string);
			// Only the "entry" array is mapped to objects; the three paging fields are cast to
			// int, and any parse or cast failure here propagates to the caller.
			List<IxdalorLeaderboardResponse> response = JsonMapper.ToObject<List<IxdalorLeaderboardResponse>>(jdLeaderboards["entry"].ToJson());
			IxdalorResult res = new IxdalorResult();
			res.start = (int)jdLeaderboards["startIndex"];
			res.count = (int)jdLeaderboards["itemsPerPage"];
			res.total = (int)jdLeaderboards["totalResults"];
			onSuccess(response,res);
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
