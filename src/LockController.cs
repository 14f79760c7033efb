/*
 * Decides once, when the component starts, whether an upgrade slot is locked or open based on the
 * player's level. For types 2 to 9, a level at or below the type's threshold shows the lock
 * overlay, hides the badge and disables the BoxCollider. A level above it hides the overlay and
 * enables the collider. An open slot shows its badge the first time it is seen, while upgrade
 * notifications are on and its PointController reports no points.
 */
using UnityEngine;
using Vectrosity;
using Facebook.MiniJSON;

public class LockController : MonoBehaviour {

	public GameObject UILock;
	/// <summary>
	/// Thresholds by type: 2 needs level above 2, 3 above 3, 4 above 5, 5 above 8, 6 above 12, 7
	/// above 15, 8 above 18, and 9 above 22. Types 1 and 10, and any value without a case, leave
	/// everything as set in the scene.
	/// </summary>
	public int type;
	public GameObject Noti;
	/// <summary>
	/// Static and indexed by type, so each type's badge is shown at most once while the array
	/// lives. A slot started again later hides its badge. Only indices 2 to 9 are used.
	/// </summary>
	public static bool[] arrNoti = new bool[20];
	/// <summary>
	/// Runs once per component, so a level gained while this object stays alive does not unlock it.
	/// Example: at level 5, types 2 and 3 open, while type 4 stays locked until level 6.
	/// </summary>
	void Start () 
	{
		switch(type){
		case 1:break;
		case 2:
			if(LevelController.level > 2)
			{
				UILock.SetActive(false);
				GetComponent<BoxCollider>().enabled = true;
				// The PointController must sit on the same object. Whether its Start has already
				// refreshed point depends on the order Unity runs the two Start methods.
				if(NotificationController.NotificationUpgrade && arrNoti[type] == false && gameObject.GetComponent<PointController>().point < 1){
					Noti.SetActive(true);
					arrNoti[type] = true;
				}else Noti.SetActive(false);
			}
			else
			{
				Noti.SetActive(false);
				UILock.SetActive(true);
				// With the collider off, the locked slot receives no hits.
				GetComponent<BoxCollider>().enabled = false;
			}
			break;
		case 3:
			if(LevelController.level > 3)
			{
				UILock.SetActive(false);
				GetComponent<BoxCollider>().enabled = true;
				if(NotificationController.NotificationUpgrade && arrNoti[type] == false && gameObject.GetComponent<PointController>().point < 1){
					Noti.SetActive(true);
					arrNoti[type] = true;
				}else Noti.SetActive(false);
			}
			else
			{
				Noti.SetActive(false);
				UILock.SetActive(true);
				GetComponent<BoxCollider>().enabled = false;
			}
			break;
		case 4:
			if(LevelController.level > 5)
			{
				UILock.SetActive(false);
				GetComponent<BoxCollider>().enabled = true;
				if(NotificationController.NotificationUpgrade && arrNoti[type] == false && gameObject.GetComponent<PointController>().point < 1){
					Noti.SetActive(true);
					arrNoti[type] = true;
				}else Noti.SetActive(false);
			}
			else
			{
				Noti.SetActive(false);
				UILock.SetActive(true);
				GetComponent<BoxCollider>().enabled = false;
			}
			break;
		case 5:
			if(LevelController.level > 8)
			{
				UILock.SetActive(false);
				GetComponent<BoxCollider>().enabled = true;
				if(NotificationController.NotificationUpgrade && arrNoti[type] == false && gameObject.GetComponent<PointController>().point < 1){
					Noti.SetActive(true);
					arrNoti[type] = true;
				}else Noti.SetActive(false);
			}
			else
			{
				Noti.SetActive(false);
				UILock.SetActive(true);
				GetComponent<BoxCollider>().enabled = false;
			}
			break;
		case 6:
			if(LevelController.level > 12)
			{
				UILock.SetActive(false);
				GetComponent<BoxCollider>().enabled = true;
				if(NotificationController.NotificationUpgrade && arrNoti[type] == false && gameObject.GetComponent<PointController>().point < 1){
					Noti.SetActive(true);
					arrNoti[type] = true;
				}else Noti.SetActive(false);
			}
			else
			{
				Noti.SetActive(false);
				UILock.SetActive(true);
				GetComponent<BoxCollider>().enabled = false;
			}
			break;
		case 7:
			if(LevelController.level > 15)
			{
				UILock.SetActive(false);
				GetComponent<BoxCollider>().enabled = true;
				if(NotificationController.NotificationUpgrade && arrNoti[type] == false && gameObject.GetComponent<PointController>().point < 1){
					Noti.SetActive(true);
					arrNoti[type] = true;
				}else Noti.SetActive(false);
			}
			else
			{
				Noti.SetActive(false);
				UILock.SetActive(true);
				GetComponent<BoxCollider>().enabled = false;
			}
			break;
		case 8:
			if(LevelController.level > 18)
			{
				UILock.SetActive(false);
				GetComponent<BoxCollider>().enabled = true;
				if(NotificationController.NotificationUpgrade && arrNoti[type] == false && gameObject.GetComponent<PointController>().point < 1){
					Noti.SetActive(true);
					arrNoti[type] = true;
				}else Noti.SetActive(false);
			}
			else
			{
				Noti.SetActive(false);
				UILock.SetActive(true);
				GetComponent<BoxCollider>().enabled = false;
			}
			break;
		case 9:
			if(LevelController.level > 22)
			{
				UILock.SetActive(false);
				GetComponent<BoxCollider>().enabled = true;
				if(NotificationController.NotificationUpgrade && arrNoti[type] == false && gameObject.GetComponent<PointController>().point < 1){
					Noti.SetActive(true);
					arrNoti[type] = true;
				}else Noti.SetActive(false);
			}
			else
			{
				Noti.SetActive(false);
				UILock.SetActive(true);
				GetComponent<BoxCollider>().enabled = false;
			}
			break;
		case 10:break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
