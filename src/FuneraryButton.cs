/*
 * Defines four directional funerary buttons and a three-way normal, on or off button state.
 */
using UnityEngine;
using UnityAtoms;


public enum FuneraryButton
{
    up,
    left,
    right,
    down
}

public enum FuneraryButtonState
{
    normal,
    on,
    off
}
