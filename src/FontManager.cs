/*
 * Holds four fonts assigned in the Inspector; it has no behavior.
 */
using UnityEngine;

public class FontManager : MonoBehaviour 
{
	public Font smallfont;
	public Font mediumfont;
	public Font largefont;
	public Font close;
}
