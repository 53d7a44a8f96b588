/*
 * Parses a page of top scores into IxdalorLeaderboardTopScore objects and paging counts for the
 * success delegate, and error replies into a IxdalorError with a code-500 fallback.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixdalor;


namespace LeaderboardGetTopScoresListCallBackLib{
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
			// For example, startIndex 1, itemsPerPage 10 and totalResults 42 give start 1, count
			// 10 and total 42; the scores come from "entry" alone, and parse failures are not
			// caught.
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
