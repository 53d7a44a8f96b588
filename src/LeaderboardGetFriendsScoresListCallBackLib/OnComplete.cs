/*
 * Parses a page of friends' scores into IxdalorLeaderboardTopScore objects and a IxdalorResult for
 * the success delegate, and error replies into a IxdalorError.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixdalor;

namespace LeaderboardGetFriendsScoresListCallBackLib{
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
			JsonData jdScores = JsonMapper.ToObject(utf8string);
			// Reads the "entry" array as scores and startIndex, itemsPerPage and totalResults as
			// paging; unlike the error path, nothing here falls back on bad JSON, so a failure
			// throws to the caller.
			List<IxdalorLeaderboardTopScore> response = JsonMapper.ToObject<List<IxdalorLeaderboardTopScore>>(jdScores["entry"].ToJson());
			IxdalorResult res = new IxdalorResult();
			res.start = (int)jdScores["startIndex"];
			res.count = (int)jdScores["itemsPerPage"];
			res.total = (int)jdScores["totalResults"];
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
