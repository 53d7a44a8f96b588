/*
 * Parses a JSON array of text entries into a list of IxdalorText for the success delegate, and
 * error replies into a IxdalorError with a code-500 fallback.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixdalor;

namespace TextdataGetEntriesCallBackLib{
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
		
			// This parse is not wrapped in try, so malformed success JSON throws to the caller
			// instead of reaching onError.
			List<IxdalorText> lstText = JsonMapper.ToObject<List<IxdalorText>>(utf8string);
			onSuccess(lstText);
		}

	public void GetonError(string err){
			IxdalorError response;
			try{
				response = JsonMapper.ToObject<IxdalorError>(err);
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
