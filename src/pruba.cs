/*
 * Each frame resets finguercount, then walks every current touch and hit-tests its screen position
 * against the GUI textures of the first four itensMenu entries, separately for touches that began,
 * ended or moved.
 */
using UnityEngine;

[System.Serializable]
public class pruba : MonoBehaviour {

	public int finguercount;
	
	public GameObject[] itensMenu;
	
	
	
	// Use this for initialization
	public void Start ()
	{
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
		finguercount = 0;
		
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				// Entries are tested in order from 0 to 3, and a later entry is read only when the
				// earlier ones miss. So itensMenu needs four elements with a guiTexture once a
				// touch reaches the last test.
				if (itensMenu[0].guiTexture.HitTest(touch.position)) {
				}
				else if (itensMenu[1].guiTexture.HitTest(touch.position)) {
				}
				else if (itensMenu[2].guiTexture.HitTest(touch.position)) {
				}
				else if (itensMenu[3].guiTexture.HitTest(touch.position)) {
				}
			}
			
			if (touch.phase == TouchPhase.Ended) {
				if (itensMenu[0].guiTexture.HitTest(touch.position)) {
				}
				else if (itensMenu[1].guiTexture.HitTest(touch.position)) {
				}
				else if (itensMenu[2].guiTexture.HitTest(touch.position)) {
				}
				else if (itensMenu[3].guiTexture.HitTest(touch.position)) {
				}
			}
			
			
			// A moved touch over entry 0, 1 or 2 jumps straight to the next touch.
			if (touch.phase == TouchPhase.Moved) {
				if (itensMenu[0].guiTexture.HitTest(touch.position)) {
					continue;
				}
				else if (itensMenu[1].guiTexture.HitTest(touch.position)) {
					continue;
				}
				else if (itensMenu[2].guiTexture.HitTest(touch.position)) {
					continue;
				}
				else if (itensMenu[3].guiTexture.HitTest(touch.position)) {
				}
			}
		}
	}
}
