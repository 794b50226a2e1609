/*
 * Passes share requests to native iOS functions: either a message alone, or a message plus an
 * image file path.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class GeneralSharingiOSBridge
{
	
	/// <summary>
	/// __Internal binds to functions statically linked into the iOS player, so these calls only
	/// resolve on iOS.
	/// </summary>
	[DllImport("__Internal", EntryPoint = "_TAG_ShareTextWithImage")]
	private static extern void _TAG_ShareTextWithImage(string iosPath, string message);
	
	[DllImport("__Internal", EntryPoint = "_TAG_ShareSimpleText")]
	private static extern void _TAG_ShareSimpleText(string message);
	
	public static void ShareSimpleText(string message)
	{
		_TAG_ShareSimpleText(message);
	}
	
	public static void ShareTextWithImage(string imagePath, string message)
	{
		_TAG_ShareTextWithImage(imagePath, message);
	}
}
