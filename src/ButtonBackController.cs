/*
 * Holds one static string, backInfor, shared without any instance.
 */
using UnityEngine;

public class ButtonBackController : MonoBehaviour
{
    public static string backInfor;
}
