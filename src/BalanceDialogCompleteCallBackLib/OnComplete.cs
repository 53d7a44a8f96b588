/*
 * Calls the stored dismiss delegate when the balance dialog closes; it must be set first.
 */
using UnityEngine;
using Ixdalor;

namespace BalanceDialogCompleteCallBackLib{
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
