/*
 * Chooses between a thumbnail and a full-size photo capture, valued 0 and 1.
 */
using UnityEngine;

public enum AN_CameraCaptureType : int {
	
	Thumbnail,
	FullSizePhoto
}
