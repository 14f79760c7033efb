/*
 * Button sizes small, medium, tall and standard, fixed to integers 0 through 3.
 */
using UnityEngine;

public enum AN_PlusBtnSize : int {
    SIZE_SMALL = 0,
    SIZE_MEDIUM = 1,
    SIZE_TALL = 2,
    SIZE_STANDARD = 3
    
}
