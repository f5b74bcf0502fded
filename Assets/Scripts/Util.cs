using UnityEngine;

public class Util : MonoBehaviour {

	public static string uniqueId(){
		return _uniqueId(8);
	}

	public static string uniqueId(int length){
		return _uniqueId(length);
	}

	public static string _uniqueId(int length){
		string completeString = string.Empty;
		while( completeString.Length < length ){
			// Appends Random.value's text minus its first two characters until the length is
			// reached, then trims to exactly length.
			completeString += Random.value.ToString().Substring(2);
		}
		return completeString.Substring(0, length);
	}
	
}
