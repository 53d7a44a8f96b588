/*
 * Routes login outcomes from the platform to five stored delegates: completion passes the raw
 * string on, required, cancel and splash pass nothing, and errors are parsed into a IxdalorError.
 */
using UnityEngine;
using Ixdalor;

namespace AddLoginCallBackLib{
public class OnComplete{
	onLoginComplete onComp;
	onLoginRequired onReqed;
	onCancel onCancel;
	onError onErr;
	onSplashComplete onSplash;
	
public OnComplete(){}
public void SetCompCallBack(onLoginComplete del)
	{onComp = del;}
	
public void SetReqedCallBack(onLoginRequired del)
	{onReqed = del;}

public void SetCancelCallBack(onCancel del)
	{this.onCancel = del;}
	
public void SetErrorCallBack(onError del)
	{onErr = del;}
	
public void SetSplashCompleteCallBack(onSplashComplete del)
	{onSplash = del;}
	
	
	public void GetonComp(string key){
		if(onComp != null){
			onComp(key);
		}
	}
	
		/// <summary>
		/// Ignores key and calls the delegate directly, so SetReqedCallBack must run first;
		/// GetonCancel has the same requirement.
		/// </summary>
		public void GetonReqed(string key){
			onReqed();
	}
	
	public void GetonCancel(string key){
			this.onCancel();
	}
			
public void GetonSplash(string key){
		if(onSplash != null){
			onSplash();
		}
	}
			
public void GetonError(string key){
			IxdalorError err;
			try{
				err = JsonMapper.ToObject<IxdalorError>(key);
			}
			catch {
				err = new IxdalorError();
				err.code = 500;
				err.description = "Internal error.";
			}
			if(onErr != null){
				onErr(err);
			}
	}
			
}
}
