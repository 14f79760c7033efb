/*
 * Dialog outcomes from YES to CLOSED, with explicit integer values 0 through 5.
 */
using UnityEngine;

public enum AndroidDialogResult :  int  {

	YES = 0,
	NO = 1,
	RATED = 2,
	REMIND = 3,
	DECLINED = 4,
	CLOSED = 5

}
