/*
 * Splits the comma-separated user id lists sent for picked and invited friends into string lists
 * for the stored delegates, and signals dismissal with no data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Ixdalor;



namespace FriendPickerCallBackLib{
public class OnComplete{
	onPicked onPick;
	onInviteSent onInvite;
	onDismiss onDis;
	public OnComplete(){}
	
	public void SetPickedCallBack(onPicked del){
		onPick = del;
	}
	
	public void SetInviteCallBack(onInviteSent del){
		onInvite = del;
	}
	
	public void SetDismissCallBack(onDismiss del){
		onDis = del;
	}
	
	
	public void GetonPicked(string key)
	{
		List<string> list = new List<string>();
		// Split keeps empty parts: "a,b" gives [a, b], but "" gives one empty string rather than
		// an empty list.
		string[] splitted = key.Split(',');
		foreach(string i in splitted){list.Add(i);}
		onPick(list);

	}
	
	public void GetonInvite(string key)
	{
		
		List<string> list = new List<string>(); 
		string[] splitted = key.Split(',');
		foreach(string i in splitted){list.Add(i);}
		onInvite(list);

	}
	public void GetonDismiss(string key){
		onDis();
	}
}
}
