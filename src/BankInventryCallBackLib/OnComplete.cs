/*
 * Parses an inventory item reply into IxdalorItemData for the success delegate and an error reply
 * into a IxdalorError.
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
				onSuccess(response);
			}
			catch {
				// An unparsable reply is still reported as success, with a default IxdalorItemData,
				// so callers see no error for bad data.
				response = new IxdalorItemData();
				onSuccess(response);
			}
		}

		public void GetonError(string key){
			IxdalorError response;
			try{
				response = JsonMapper.ToObject<IxdalorError>(key);
				onError(response);
			}
			catch {
				response = new IxdalorError();
				response.code = 500;
				response.description = "Internal error.";
				onError(response);
			}
		}
}
}
