/*
 * Builds request strings and converts text between encodings. Most builders serialize with
 * JsonMapper or JsonData, but several concatenate text by hand in formats that are not JSON, and
 * many finish by passing the result through ToUTF8. Each encoding helper encodes the text to
 * bytes, converts the bytes to the target encoding and decodes them back into a .NET string.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Ixdalor;

public class IxdalorDispatcher {
	/// <summary>
	/// Characters that shift_jis cannot represent are replaced by the encoding's fallback during
	/// Convert, so the returned string keeps only what survives that round trip.
	/// </summary>
	public static string ToShiftJis( string unicodeStrings ){
		System.Text.Encoding srcenc = System.Text.Encoding.Unicode;
		byte[] src = srcenc.GetBytes( unicodeStrings );
		System.Text.Encoding dstenc = System.Text.Encoding.GetEncoding( "shift_jis" );
		byte[] dst = System.Text.Encoding.Convert( srcenc, dstenc, src );
		char[] dstchars = new char[ dstenc.GetCharCount( dst, 0, dst.Length ) ];
		dstenc.GetChars( dst, 0, dst.Length, dstchars, 0 );
		return new string( dstchars );
	}
	public static string ToUTF8( string unicodeStrings ){
		System.Text.Encoding srcenc = System.Text.Encoding.Unicode;
		byte[] src = srcenc.GetBytes( unicodeStrings );
		System.Text.Encoding dstenc = System.Text.Encoding.GetEncoding( "utf-8" );
		byte[] dst = System.Text.Encoding.Convert( srcenc, dstenc, src );
		char[] dstchars = new char[ dstenc.GetCharCount( dst, 0, dst.Length ) ];
		dstenc.GetChars( dst, 0, dst.Length, dstchars, 0 );
		return new string( dstchars );
	}
	/// <summary>
	/// Encodes the text as UTF-8, converts the bytes to UTF-16 and decodes them again.
	/// </summary>
	public static string UTF8ToUnicode( string utf8Strings ){
		System.Text.Encoding srcenc = System.Text.Encoding.UTF8;
		byte[] src = srcenc.GetBytes( utf8Strings );
		System.Text.Encoding dstenc = System.Text.Encoding.GetEncoding( "unicode" );
		byte[] dst = System.Text.Encoding.Convert( srcenc, dstenc, src );
		char[] dstchars = new char[ dstenc.GetCharCount( dst, 0, dst.Length ) ];
		dstenc.GetChars( dst, 0, dst.Length, dstchars, 0 );
		return new string( dstchars );
	}

	/// <summary>
	/// A null list gives an empty string here but "[]" in deleteentries; otherwise both give a JSON
	/// array such as ["a","b"].
	/// </summary>
	public static string getentries(List<string> keys){
		if(keys == null){
			return string.Empty;
		}
		return JsonMapper.ToJson(keys);
	}
	public static string deleteentries(List<string> keys){
		if(keys == null){
			return "[]";
		}
		return JsonMapper.ToJson(keys);
	}
	public static string getfriends(string userId,List<string> fields,IxdalorOption option){
		return JsonMapper.ToJson(new FriendsPacker { userId = userId, fields = fields, option = option });
	}
	/// <summary>
	/// A null argument leaves its key out entirely. fields is serialized and parsed back, so it is
	/// stored as a JSON array node rather than as a string.
	/// </summary>
	public static string getuser(string userId, List<string> fields){
	JsonData json			= new JsonData();
	if(userId != null)
	    json["userId"]			= userId;
	if(fields != null)
	    json["fields"]		= JsonMapper.ToObject( JsonMapper.ToJson( fields ) );
		
		return json.ToJson();
	}
	
	public static string getusers(List<string> userIds, List<string> fields){
		JsonData json			= new JsonData();
        if(userIds != null)
		    json["userIds"]			= JsonMapper.ToObject( JsonMapper.ToJson( userIds ) );
		if(fields != null)
		    json["fields"]			= JsonMapper.ToObject( JsonMapper.ToJson( fields ) );
		return json.ToJson();
	}
	
	/// <summary>
	/// Example: userId "u1", no target, start 0 and count 10 give
	/// {"userId":"u1","targetUserId":null,"OptStart":0,"OptCount":10}.
	/// </summary>
	public static string checkblacklist(string userId,string targetUserId,IxdalorOption options){
		string ret = "{";
		ret += "\"userId\":";
		ret+="\"" + userId + "\"";
		ret += ",";
		ret += "\"targetUserId\":";
		if (targetUserId == null) {
			ret += "null";
		}
		else {
			ret+="\"" + targetUserId + "\"";
		}
		ret += ",";
		ret += "\"OptStart\":";
		ret += options.start;
		ret+=",";
		ret += "\"OptCount\":";
		ret += options.count;
		
		ret+= "}";
		return ToUTF8(ret);
	}
	public static string createtransaction(List<IxdalorBillingItem> items, string comment){
		
		JsonData json			= new JsonData();
		json["items"]			= JsonMapper.ToObject( JsonMapper.ToJson( items ) );
		json["comment"]			= comment;
		
		return ToUTF8( json.ToJson() );
	}
	
	/// <summary>
	/// Not JSON: group "g" with ids a and b gives "g,{a,b}", and a null or empty list gives just
	/// "g".
	/// </summary>
	public static string textDatagetentries(string groupName,List<string> entryIds){
		int i=0;
		string ret = string.Empty;
		ret += groupName;

		if ( entryIds != null && entryIds.Count > 0  ){
			ret += ",{" ;
			while (i<entryIds.Count) {
				ret+=entryIds[i];
				i++;
				if(i<entryIds.Count){
					ret+=",";
				}
				else{
					break;
				}
			}
			ret += "}";
		}
		return  ToUTF8(ret);
	}

	/// <summary>
	/// Example: group "g" and entry "e" give "g,e".
	/// </summary>
	public static string textDatadeleteentries(string groupName,string entryId){
		string ret = string.Empty;
		ret += groupName;
		ret += "," ;
		ret += entryId;
		return ToUTF8(ret);
	}
	public static string deleteCurrentUserScore(string leaderboardId){
		return ToUTF8(leaderboardId);
	}

    /// <summary>
    /// Each value goes through JsonData, so it is quoted and escaped as a JSON string before being
    /// spliced into the object.
    /// </summary>
    public static string shareMessage(string message, string title, string pictureUrl){
        string ret = "{";
        ret += "\"message\":";
        ret += new JsonData( ToUTF8( message ) ).ToJson();
        ret += ",";
        ret += "\"title\":";
        ret += new JsonData( ToUTF8( title ) ).ToJson();
        ret += ",";
        ret += "\"pictureUrl\":";
        ret += new JsonData( ToUTF8( pictureUrl ) ).ToJson();
        ret += "}";
        Debug.Log( "chunk: " + ret );
        return ToUTF8(ret);
    }

    /// <summary>
    /// Example: ids u1 and u2 become ["u1","u2"].
    /// </summary>
    public static string openFriendRequestSender(List<string> userIds){
        string ret = "[\"" + string.Join("\",\"", userIds.ToArray()) + "\"]";
        Debug.Log("chunk: " + ret);
        return ToUTF8(ret);
    }
}
