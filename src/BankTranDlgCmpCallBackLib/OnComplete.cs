/*
 * Turns a transaction dialog result into a IxdalorTransaction for the success delegate, an error
 * reply into a IxdalorError, and a cancel into a call with no data.
 */
using UnityEngine;
using Ixdalor;

namespace BankTranDlgCmpCallBackLib{
public class OnComplete{
	OnSuccess onSuccess;
	 OnError onError;
	 OnCancel onCancel;
public OnComplete(){}

public void SetSuccessCallBack(OnSuccess del){
	onSuccess = del;
}

public void SetErrorCallBack(OnError del){
	onError = del;
}
public void SetCancelCallBack(OnCancel del){
	onCancel = del;
}

	public void GetonSuccess(string key){

		IxdalorTransaction trans;
		// The sentinel text yields an empty transaction whose comment carries it; any other text
		// that fails to parse yields a bare transaction, so onSuccess is always called.
		if(key == "json serialize error:"){
			trans = new IxdalorTransaction();
			trans.comment = "json serialize error:";
		}
		else{
		try{	trans = JsonMapper.ToObject<IxdalorTransaction>(key);}
		catch{	trans = new IxdalorTransaction();}
		}
		
		onSuccess(trans);
		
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
	
		public void GetonCancel(string key){
			onCancel();

	}
}
}
