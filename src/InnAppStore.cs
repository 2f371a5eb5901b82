/// <summary>
/// On Start, subscribes to Unibiller's ready event, then initialises it; prints the reported state.
/// </summary>
public class InnAppStore : UnityEngine.MonoBehaviour {
	public void Start() {
		Unibiller.onBillerReady += onInitialised;

		// init
		Unibiller.Initialise();
	} 
	
	private void onInitialised(UnibillState result) {
		print (result);
	}
}
