/*
 * Passes the received user id list straight to the stored dismiss delegate when the request sender
 * closes.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixdalor;

namespace OpenFriendRequestSenderCallBackLib{
public class OnComplete{
	onDismiss onDis;
	public OnComplete(){
	}
	
	public void SetSuccessCallBack(onDismiss del){
		onDis = del;
	}
	
	public void GetonDismiss(List<string> userIds)
	{
		onDis(userIds);

	}
}
}
