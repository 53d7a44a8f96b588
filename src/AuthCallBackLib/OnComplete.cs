/*
 * Stores success and error delegates that must be set before use. GetonSuccess passes the
 * UTF-8-converted string through unchanged. GetonError parses a JSON error into IxdalorError, and
 * any parse failure becomes code 500.
 */
using Ixdalor;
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
			onSuccess(unstr);
		}
		
		public void GetonError(string key)
		{
			IxdalorError error;
			try
			{
				error = JsonMapper.ToObject<IxdalorError>(key);
			}
			catch
			{
				// JSON that fails to parse falls back to a generic 500 error.
				error = new IxdalorError();
				error.code = 500;
				error.description = "Internal error.";
			}
			onError(error);
		}
	}
}
