/*
 * Stores a success and an error delegate, then reports a result to one of them. GetonSuccess
 * converts the UTF-8 text and splits it on commas into a string list. GetonError parses a JSON
 * error into IxdalorError. Both delegates must be set before either Geton method runs.
 */
using Ixdalor;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AppdataDelEntriesCallBackLib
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
			List<String> strItem = new List<string>();
			// Text under three characters gives an empty list: "ab" yields no items, while "a,b"
			// yields "a" and "b".
			if (unstr.Length>=3) 
			{
				string[] strs = unstr.Split(',');                	
				foreach (string s in strs)
				{                        
					strItem.Add(s);
				}
			}
			onSuccess(strItem);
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
				// An error body that cannot be parsed is reported as code 500.
				error = new IxdalorError();
				error.code = 500;
				error.description = "Internal error.";
			}
			onError(error);
		}
	}
}
