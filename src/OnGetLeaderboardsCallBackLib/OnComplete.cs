/*
 * Parses a paged list of leaderboards into IxdalorLeaderboardResponse objects and a IxdalorResult of
 * paging counts for the success delegate; error replies become a IxdalorError, with code 500 if
 * unreadable.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixdalor;

namespace OnGetLeaderboardsCallBackLib{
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
			// The "entry" array is re-serialized and mapped to objects; startIndex, itemsPerPage
			// and totalResults fill start, count and total, and failures here are not caught.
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
