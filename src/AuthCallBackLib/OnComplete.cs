using Ixdalor;
using AppdataDelEntriesCallBackLib;
using System;
using UnityEngine;

namespace AuthCallBackLib
{
	public class OnComplete
	{
		private OnSuccess onSuccess;
		private OnError onError;
		public OnComplete()
		{ 
		}
		
		public void SetSuccessCallBack(OnSuccess del)
		{
			this.onSuccess = del;
		}
		
		public void SetErrorCallBack(OnError del)
		{
			this.onError = del;
		}
		
		public void GetonSuccess(String utf8string)
		{
			string unstr = IxdalorDispatcher.UTF8ToUnicode(utf8string);
			// The converted text is passed whole, without splitting.
			onSuccess(unstr);
		}
		
		public void GetonError(string key)
		{
			try
			{
				IxdalorError error = JsonMapper.ToObject<IxdalorError>(key);
				onError(error);
			}
			catch
			{
				// JSON that fails to parse, or an exception from onError itself, falls back to a
				// generic 500 error sent to the same handler.
				IxdalorError error = new IxdalorError();
				error.code = 500;
				error.description = "Internal error.";
				onError(error);
			}
		}
	}
}
