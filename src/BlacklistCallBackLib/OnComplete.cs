/*
 * Parses a paged blacklist reply, whose "entry" array holds user ids as strings, into a list and a
 * IxdalorResult for the success delegate; error replies become a IxdalorError, with code 500 if
 * unreadable.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixdalor;

namespace BlacklistCallBackLib{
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
			JsonData jdUsers = JsonMapper.ToObject(utf8string);
			List<string> listedUsers = JsonMapper.ToObject<List<string>>(jdUsers["entry"].ToJson());
			IxdalorResult res = new IxdalorResult();
			res.start = (int)jdUsers["startIndex"];
			res.count = (int)jdUsers["itemsPerPage"];
			res.total = (int)jdUsers["totalResults"];
			onSuccess(listedUsers,res);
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
