/*
 * Opening the book shows the page panel and sets its image to pages[i], so i must be a valid index
 * into pages.
 */
using UnityEngine;
using UnityEngine.UI;

public class BookPagesHandler : MonoBehaviour {

	public Sprite[] pages;
	public Image BookPage;
	public GameObject OpenPage;

	// Use this for initialization
	void Start () {
		
	}
	
	public void OpenBook(int i)
	{
		OpenPage.SetActive (true);
		BookPage.sprite = pages [i];
	}
}
