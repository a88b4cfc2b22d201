/*
 * Runs a truck picker. Next and Previous clicks step TruckCount through 1 to 5, and TruckSelecting
 * shows the matching truck with a lock overlay taken from PlayerPrefs. A click on a shown truck's
 * collider stores its name and loads the loading scene. Start sizes the GUI textures against a
 * 1280x800 design page, tweens the Back and Store buttons in, shows truck 1 and writes "Locked" to
 * any unlock key not yet saved. Update handles each click by testing the GUI buttons first and
 * then raycasting for a truck.
 */
using UnityEngine;

public class TruckSelection : MonoBehaviour {
	
	public GUITexture StoreTS;
	public GUITexture NextTS;
	public GUITexture PreviousTS;
	public GUITexture BackTS;
	public GUITexture TS_Title;
	public GUITexture GoBtnTS;
	
	public GUITexture BorderTS1;
	public GUITexture BorderTS2;
	
	public GameObject Truck1;
	public GameObject Truck2;
	public GameObject Truck3;
	public GameObject Truck4;
	public GameObject Truck5;
	
	public GUITexture TruckLock;

	/// <summary>
	/// 1-based index of the truck on show. MovementControl keeps it within 1..5, and TruckSelecting
	/// has a branch only for those values.
	/// </summary>
	int TruckCount=1;
	/// <summary>
	/// Design resolution that GuiTextureSizer divides by to turn design pixels into a share of the
	/// real screen.
	/// </summary>
	float GUIPageWidth=1280;
	float GUIPageHeight=800;
	/// <summary>
	/// Static, so the chosen truck name is still readable after Application.LoadLevel switches
	/// scenes.
	/// </summary>
	public static string selectedcar=string.Empty;
	
	Ray ray = new Ray ();
	RaycastHit hit = new RaycastHit ();
	
	void Start () {
		GuiTextureSizer(StoreTS,84,82);
		GuiTextureSizer(NextTS,186,142);
		GuiTextureSizer(PreviousTS,186,142);
		GuiTextureSizer(BackTS,117,83);
		// At the start TruckCount is 1, so Previous starts dimmed to the same colour the count-1
		// branch of TruckSelecting sets.
		PreviousTS.color = new Vector4(0.5f,0.5f,0.5f,0.2f);
		
		GuiTextureSizer(TS_Title,1280,800);
		GuiTextureSizer(GoBtnTS,75,52);
		GuiTextureSizer(BorderTS1,1280,173);
		GuiTextureSizer(BorderTS2,1280,173);
		
		iTween.MoveTo(BackTS.gameObject,iTween.Hash("x",0.830,"y",0.04,"z",2,"islocal",true,"time",2,"delay",0.2,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(StoreTS.gameObject,iTween.Hash("x",0.050,"y",0.04,"z",2,"islocal",true,"time",2,"delay",0.2,"easetype",iTween.EaseType.easeOutElastic));
		Truck1.gameObject.SetActive(true);
		Truck2.gameObject.SetActive(false);
		Truck3.gameObject.SetActive(false);
		Truck4.gameObject.SetActive(false);
		Truck5.gameObject.SetActive(false);
		
		GuiTextureSizer(TruckLock,144,156);
		TruckLock.color=Color.white;
		TruckLock.gameObject.SetActive(false);
		
		// A key is written only when it is absent, so a value saved earlier is kept.
		// TruckSelecting treats any value other than "true" as locked.
		if(!PlayerPrefs.HasKey(gameEnum.Bus2unlocked)){
			PlayerPrefs.SetString(gameEnum.Bus2unlocked,"Locked");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Bus3unlocked)){
			PlayerPrefs.SetString(gameEnum.Bus3unlocked,"Locked");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Bus4unlocked)){
			PlayerPrefs.SetString(gameEnum.Bus4unlocked,"Locked");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Bus5unlocked)){
			PlayerPrefs.SetString(gameEnum.Bus5unlocked,"Locked");
		}
	}
	
	/// <summary>
	/// Sets only the inset size and leaves its origin at 0,0, so placement comes from the
	/// transform. On a 1920x1080 screen, 186x142 gives 1920*(186/1280)=279 by 1080*(142/800)=191.7
	/// pixels.
	/// </summary>
	void GuiTextureSizer(GUITexture GUITextureName,float GUITextureWidth,float GUITextureHeight){
		GUITextureName.pixelInset =  new Rect(0,0,Screen.width*(GUITextureWidth/GUIPageWidth),Screen.height*(GUITextureHeight/GUIPageHeight));
	}
	
	/// <summary>
	/// Activates only the truck for TruckCount and turns the others off. Each branch sets button
	/// colours only for some counts (count 3 sets neither), so other colours stay as an earlier
	/// step left them.
	/// </summary>
	void TruckSelecting () {
		
		if (TruckCount == 1) {
			
			Truck1.gameObject.SetActive(true);
			Truck2.gameObject.SetActive(false);
			Truck3.gameObject.SetActive(false);
			Truck4.gameObject.SetActive(false);
			Truck5.gameObject.SetActive(false);
			TruckLock.gameObject.SetActive(false);
			
			PreviousTS.color = new Vector4(0.5f,0.5f,0.5f,0.2f);
		}
		if (TruckCount == 2) {
			
		Truck1.gameObject.SetActive(false);
		Truck2.gameObject.SetActive(true);
		Truck3.gameObject.SetActive(false);
		Truck4.gameObject.SetActive(false);
		Truck5.gameObject.SetActive(false);
		
			// GetString gives an empty string for a missing key. That value, "Locked" and any
			// other text than the exact "true" all show the lock overlay.
			if(PlayerPrefs.GetString("Bus2unlocked") == "true"){
				
				TruckLock.gameObject.SetActive(false);
				print("Truck2 UnLocked");
				}
				else{
				TruckLock.gameObject.SetActive(true);
				print("Truck2 Locked");
			}
			
			PreviousTS.color = new Vector4(0.5f,0.5f,0.5f,0.5f);
			print("Truck2 Locked");
		}
		if (TruckCount == 3) {
			
		Truck1.gameObject.SetActive(false);
		Truck2.gameObject.SetActive(false);
		Truck3.gameObject.SetActive(true);
		Truck4.gameObject.SetActive(false);
		Truck5.gameObject.SetActive(false);
		
			if(PlayerPrefs.GetString("Bus3unlocked") == "true"){
				
				TruckLock.gameObject.SetActive(false);
				print("Truck3 UnLocked");
				}
				else{
				TruckLock.gameObject.SetActive(true);
				print("Truck3 Locked");
			}
		}
		
		if (TruckCount == 4) {
			
		Truck1.gameObject.SetActive(false);
		Truck2.gameObject.SetActive(false);
		Truck3.gameObject.SetActive(false);
		Truck4.gameObject.SetActive(true);
		Truck5.gameObject.SetActive(false);
		
			if(PlayerPrefs.GetString("Bus4unlocked") == "true"){
				
				TruckLock.gameObject.SetActive(false);
				print("Truck4 UnLocked");
				}
				else{
				TruckLock.gameObject.SetActive(true);
				print("Truck4 Locked");
			}
			
			NextTS.color = new Vector4(0.5f,0.5f,0.5f,0.5f);
		}
		if (TruckCount == 5) {
			
		Truck1.gameObject.SetActive(false);
		Truck2.gameObject.SetActive(false);
		Truck3.gameObject.SetActive(false);
		Truck4.gameObject.SetActive(false);
		Truck5.gameObject.SetActive(true);
			
			if(PlayerPrefs.GetString("Bus5unlocked") == "true"){
				
				TruckLock.gameObject.SetActive(false);
				print("Truck4 Un Locked");
				}
				else{
				TruckLock.gameObject.SetActive(true);
				print("Truck4 Locked");
			}
			
			NextTS.color = new Vector4(0.5f,0.5f,0.5f,0.2f);
		}
	}
	
	void Update () {
		// The GUI button test and the truck raycast both run on the same click.
		if(Input.GetMouseButtonDown(0)){
			MovementControl(Input.mousePosition);
		ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			// Hits are matched by exact object name, up to 5000 units from the main camera.
			if(Physics.Raycast(ray,out hit, 5000.0f)){
				
				if(hit.transform.name=="truck1"){
					print("hitting.....");
					selectedcar="truck1";
					// The level name is built from MenuCasino.SelectedLvlCount (3 gives "LEVEL3")
					// and handed to NewLoading before the "LoadingPage" scene loads.
					NewLoading.levelName="LEVEL"+MenuCasino.SelectedLvlCount;
					Application.LoadLevel("LoadingPage");
					print("truck"+selectedcar);
				}
				
				// Inactive trucks have no live colliders, so a hit here is on the truck on show,
				// and the overlay's active state reflects that truck's lock.
				if(hit.transform.name=="truck2" && !TruckLock.gameObject.activeInHierarchy){
					selectedcar="truck2";
					NewLoading.levelName="LEVEL"+MenuCasino.SelectedLvlCount;
					Application.LoadLevel("LoadingPage");
				
					print("truck"+selectedcar);
				}
				if(hit.transform.name=="truck3" && !TruckLock.gameObject.activeInHierarchy){
					selectedcar="truck3";
					NewLoading.levelName="LEVEL"+MenuCasino.SelectedLvlCount;
					Application.LoadLevel("LoadingPage");
				
					print("truck"+selectedcar);
				}
				
				if(hit.transform.name=="truck4" && !TruckLock.gameObject.activeInHierarchy){
					selectedcar="truck4";
					NewLoading.levelName="LEVEL"+MenuCasino.SelectedLvlCount;
					Application.LoadLevel("LoadingPage");
				
					print("truck"+selectedcar);
				}
				
				if(hit.transform.name=="truck5" && !TruckLock.gameObject.activeInHierarchy){
					selectedcar="truck5";
					NewLoading.levelName="LEVEL"+MenuCasino.SelectedLvlCount;
					Application.LoadLevel("LoadingPage");
				
					print("truck"+selectedcar);
				}
				
				print("hitting over");
			}
		
	}
}
	
	
	
	/// <summary>
	/// Tests the click against each button's screen rect. Previous and Next clamp the count and
	/// still call TruckSelecting, so at 5 a Next click keeps 5 and just redraws.
	/// </summary>
	void MovementControl(Vector2 position) {
		
		
		if (PreviousTS.GetScreenRect().Contains(position)) {
			print("BackTs");
			if (TruckCount > 1) {
				TruckCount -= 1;
			}
			TruckSelecting();
		}
		
		
		
		if (NextTS.GetScreenRect().Contains(position)) {
			print("NextTs");
			if (TruckCount < 5) {
				TruckCount += 1;
			}
			TruckSelecting();
		}
		
		
		if (BackTS.GetScreenRect().Contains(position)) {
			// Back sets FromLevelSel and Store sets FromTruckSel on MenuCasino before CasinoPages
			// loads. Store sets its flag after the LoadLevel call, and it still runs because the
			// method carries on.
			MenuCasino.FromLevelSel=true;
			Application.LoadLevel("CasinoPages");
		}
		if (StoreTS.GetScreenRect().Contains(position)) {
			Application.LoadLevel("CasinoPages");
			print("Stroe");
			MenuCasino.FromTruckSel=true;
		}
	}
}
