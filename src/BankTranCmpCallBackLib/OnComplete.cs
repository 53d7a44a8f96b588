/*
 * Delivers a completed bank transaction to the success delegate and error replies as a
 * IxdalorError, using code 500 when an error reply cannot be parsed.
 */
using UnityEngine;
using Ixdalor;



namespace BankTranCmpCallBackLib{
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
		
		IxdalorTransaction trans;
		
		// A serialize-error sentinel or an unparsable reply still reaches onSuccess, as a
		// transaction that is either marked with the sentinel comment or left empty.
		if(key == "json serialize error:"){
			trans = new IxdalorTransaction();
			trans.comment = "json serialize error:";
		}
		else{
		try{trans = JsonMapper.ToObject<IxdalorTransaction>(key);}
		catch{trans = new IxdalorTransaction();}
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
}
}
