// Stand-in for the energy bar plug-in: a bar component holding its value (0 to 100). Nothing is
// drawn. Not the plug-in's own code.
using UnityEngine;

public class EnergyBar : MonoBehaviour
{
    public int valueCurrent = 100;
}
