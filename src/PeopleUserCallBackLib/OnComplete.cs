/*
 * Parses one user's JSON into a IxdalorUser for the success delegate, and error replies into a
 * IxdalorError with a code-500 fallback.
 */
using UnityEngine;
using Ixdalor;

namespace PeopleUserCallBackLib{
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
			IxdalorUser user = JsonMapper.ToObject<IxdalorUser>(utf8string);
			onSuccess(user);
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
