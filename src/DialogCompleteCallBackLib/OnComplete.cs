/*
 * Calls the stored dismiss delegate when a dialog completes; set it before the call.
 */
using UnityEngine;
using Ixdalor;

namespace DialogCompleteCallBackLib{
public class OnComplete{
	onDismiss onDis;
	public OnComplete(){
	}
	
	public void SetSuccessCallBack(onDismiss del){
		onDis = del;
	}
	
	public void GetonSuccess()
	{
		onDis();

	}
}
}
