/*
 * Annotation style for a plus button: none, bubble or inline, fixed to 0 through 2.
 */
using UnityEngine;

public enum AN_PlusBtnAnnotation :int {
    ANNOTATION_NONE = 0,
    ANNOTATION_BUBBLE = 1,
    ANNOTATION_INLINE = 2
}
