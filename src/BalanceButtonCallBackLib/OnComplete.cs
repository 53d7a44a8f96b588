/*
 * Forwards the balance button's success string unchanged to the success delegate and parses error
 * replies into a IxdalorError, substituting code 500 "Internal error." when parsing fails.
 */
using UnityEngine;
using Ixdalor;

namespace BalanceButtonCallBackLib{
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
	
	public void GetonSuccess(string key){
		onSuccess(key);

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
