/*
 * Three options, LETTER, WORD and LINE, implicitly numbered 0, 1 and 2.
 */
using UnityEngine;

public enum AnimatePerOptions  {
	LETTER, WORD, LINE
}
