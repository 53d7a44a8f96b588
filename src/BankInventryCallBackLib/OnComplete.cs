/*
 * Parses an inventory item reply into IxdalorItemData for the success delegate and an error reply
 * into a IxdalorError; an unparsable item reply goes to the error delegate as code 500.
 */
using UnityEngine;
using Ixdalor;



namespace BankInventryCallBackLib{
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
				
			IxdalorItemData response;
			
			try{
				response = JsonMapper.ToObject<IxdalorItemData>(key);
			}
			catch {
				IxdalorError err = new IxdalorError();
				err.code = 500;
				err.description = "Internal error.";
				onError(err);
				return;
			}
			onSuccess(response);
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
