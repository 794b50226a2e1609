/*
 * Whether sound is on: 1 on, 0 off. GameManager loads it from the "Audio" pref (1 when missing)
 * and fades the listener volume in only while it is 1.
 */
public static class AudioCheck
{
	public static int audioBool = 1;
}
