/*
 * Names nine touch regions, each fixed to an integer from 0 to 8.
 */
using UnityEngine;

[System.Serializable]

public enum TouchPosition
{
    Top = 0,
    Middle = 1,
    Bottom = 2,
    TopLeft = 3,
    TopRight = 4,
    MiddleLeft = 5,
    MiddleRight = 6,
    BottomLeft = 7,
    BottomRight = 8
}
