/*
 * Signals a successful text update with no data and turns error replies into a IxdalorError,
 * falling back to code 500 with "Internal error." when the reply is not valid JSON.
 */
using UnityEngine;
using Ixdalor;

namespace TextdataUpdateEntriesCallBackLib{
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

	public void GetonSuccess(){
		onSuccess();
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
