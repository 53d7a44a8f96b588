/*
 * Delivers a yes/no check result as a bool, and error replies as a IxdalorError with a code-500
 * fallback when the reply cannot be parsed.
 */
using UnityEngine;
using Ixdalor;



namespace ProfanityCallBackLib{
public class OnComplete{
	private OnSuccess onSuccess;
	private OnError onError;
	
	public OnComplete(){}
	
	public void SetSuccessCallBack(OnSuccess del){
		onSuccess = del;
	}
	public void SetErrorCallBack(OnError del){
		onError = del;
	}
	
	public void GetonSuccess(string key){

		bool result = false;
		// Only the exact, case-sensitive string "true" gives true.
		if(key == "true"){result = true;}
		onSuccess(result);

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
