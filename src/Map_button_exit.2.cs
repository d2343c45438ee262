using UnityEngine;

/// <summary>
/// Slides the loading panel in and returns to the main scene after 2 seconds.
/// </summary>
public class Map_button_exit : MonoBehaviour {
	public UIPanel loading;
	private float timer;
	private bool on_jinru=false;
	void Update() {
		if (on_jinru) {
			if ((timer+=Time.deltaTime)>=2) {
				Application.LoadLevel("main");
				timer=0;
			}
		}
	}
	
	/// <summary>
	/// The tween gives the loading panel time to appear before the level loads.
	/// </summary>
	void OnClick () {
		on_jinru=true;
		loading.GetComponent<TweenPosition>().PlayForward();
	}
}
