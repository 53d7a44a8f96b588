/*
 * Signals logout success or cancellation to the stored delegates; the string argument is ignored
 * in both cases.
 */
using UnityEngine;
using Ixdalor;



namespace LogoutCallBackLib{
public class OnComplete{
	OnSuccess onSuccess;
	OnCancel onCancel;
public OnComplete(){}

public void SetSuccessCallBack(OnSuccess del){
	onSuccess = del;
}

public void SetCancelCallBack(OnCancel del){
	onCancel = del;
}

	public void GetonSuccess(string key){
		onSuccess();
	}
	
	public void GetonCancel(string key){
			onCancel();

	}
}
}
