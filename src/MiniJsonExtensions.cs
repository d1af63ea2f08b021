/*
 * Extension-method shortcuts that route Hashtable and string-dictionary encoding, and string
 * decoding, through MiniJSON.
 */
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// MiniJson extensions for easier Json serialization/deserialization
/// </summary>
public static class MiniJsonExtensions
{
	public static string toJson( this Hashtable obj )
	{
		return MiniJSON.jsonEncode( obj );
	}


	public static string toJson( this Dictionary<string,string> obj )
	{
		return MiniJSON.jsonEncode( obj );
	}


	public static ArrayList arrayListFromJson( this string json )
	{
		// The as-cast yields null when the decoded top level is not an array, so callers must
		// check the result.
		return MiniJSON.jsonDecode( json ) as ArrayList;
	}


	public static Hashtable hashtableFromJson( this string json )
	{
		return MiniJSON.jsonDecode( json ) as Hashtable;
	}
}
