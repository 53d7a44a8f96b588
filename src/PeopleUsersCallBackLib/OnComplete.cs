/*
 * Parses a JSON user-query reply into IxdalorUser objects plus paging counts for the success
 * delegate, and error replies into a IxdalorError; set both delegates through the setters before
 * either Geton method runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Ixdalor;


namespace PeopleUsersCallBackLib
{
	public class OnComplete 
	{	
		OnSuccess onSuccess;
		OnError onError;
	

		public OnComplete(){
		}
		
		public void SetSuccessCallBack(OnSuccess del){
			onSuccess = del;
		}
		public void SetErrorCallBack(OnError del){
			onError = del;
		}
		
		/// <summary>
		/// Reads the "entry" array as users and startIndex, itemsPerPage and totalResults as paging
		/// values; a parse failure here is not caught and reaches the caller.
		/// </summary>
		public void GetonSuccess(string  utf8string){
			
			
			JsonData jdPlayers = JsonMapper.ToObject(utf8string);
			
			List<IxdalorUser> users = JsonMapper.ToObject<List<IxdalorUser>>(jdPlayers["entry"].ToJson());
			IxdalorResult res = new IxdalorResult();
			res.setStart((int)jdPlayers["startIndex"]);
			res.setCount((int)jdPlayers["itemsPerPage"]);
			res.setTotal((int)jdPlayers["totalResults"]);
			onSuccess(users,res);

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
		
		
		/// <summary>
		/// Strips the quotes around the first "age" value, so {"age":"25"} becomes {"age":25}; the
		/// key comes back unchanged when "age" does not occur.
		/// </summary>
		private string userUtilityForUserAge(string key)
		{
			int tmp = key.IndexOf("age");
			if(tmp < 0){return key;}
			if(key[tmp+4] == ':'){
				tmp+=5;
				if(key[tmp] == '"'){key = key.Remove(tmp,1);}
				for(;tmp < key.Length;tmp++){
					if(key[tmp] == ',' || key[tmp] == '}'){if(key[tmp-1] == '"'){key = key.Remove(tmp-1,1);}break;}
				}
			}
			return key;
		}
	}
}
