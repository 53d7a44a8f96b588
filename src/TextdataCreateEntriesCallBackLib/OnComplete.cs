/*
 * Parses a single created text entry into a IxdalorText for the success delegate; error replies
 * become a IxdalorError, or code 500 when they cannot be read.
 */
using UnityEngine;
using Ixdalor;

namespace TextdataCreateEntriesCallBackLib{
public class OnComplete{
	OnSuccess onSuccess;
	OnError onError;
	public OnComplete(){}
	

	
	public void SetSuccessCallBack(OnSuccess fnc){
	onSuccess = fnc;
}

	public void SetErrorCallBack(OnError fnc){
	onError = fnc;
}

	public void GetonSuccess(string utf8string){

			// The reply must be one JSON object, not an array; parse failures here are not caught.
			IxdalorText entry = JsonMapper.ToObject<IxdalorText>(utf8string);
			onSuccess(entry);
			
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
