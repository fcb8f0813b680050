/*
 * Declares field-only classes that hold a mouse's reported values: current device state,
 * per-button states and counts, performance settings, calibration, and button codes. None has
 * methods or constructors, so each field starts at the value written here. Callers read and assign
 * the fields directly.
 */
using System.Windows;
using System.Windows.Controls;

namespace Evolve
{
  public class DeviceState {

    /// <summary>
    /// Starts as an empty string rather than null, so string members can be called on it before a
    /// version is assigned.
    /// </summary>
    public string strVersion       = string.Empty;
    public int    nProfileSize     = 0;
    public int    nEffectModeSize  = 0;
    public int    iCurrentProfileIndex = 0;
    public int    iCurrentDPIIndex   = 0;
    public int    iCurrentDPI        = 0;

  }

  public class KeyState {

    public int    iLeftButton     = 0;
    public int    iRightButton    = 0;
    public int    iMiddleButton   = 0;
    public int    iButton4        = 0;
    public int    iButton5        = 0;
    public int    iDPI1           = 0;
    public int    iDPI2           = 0;
    public int    iMouseWheel     = 0;
    public int    iButton6        = 0;
    public int    iButton7        = 0;

  }

  public class KeyCount {

    public int iLeftButton         = 0;
    public int iRightButton        = 0;
    public int iDistance           = 0;

  }

  public class PerformanceInfo {

    public int    iDPI1            = 0;
    public int    iDPI2            = 0;
    public int    iPollingRate     = 0;
    public int    iButtonResponse  = 0;
    public int    iSnap            = 0;
    public int    iAcceleration    = 0;
    public int    iDeceleration    = 0;

  }

  public class CalibrationInfo {

    public bool   bEnable          = false;
    /// <summary>
    /// Type and surface start at 0xff, while every other integer field in this file starts at 0.
    /// </summary>
    public int    iType            = 0xff;
    public int    iSurface         = 0xff;
    public int    iDistance        = 0;

  }

  public class KeyCode {

    public int    iLeftButton      = 0;
    public int    iRightButton     = 0;
    public int    iMiddleButton    = 0;
    public int    iButton4         = 0;
    public int    iButton5         = 0;

    public int    iDPI1            = 0;
    public int    iDPI2            = 0;
    public int    iScrollUp        = 0;
    public int    iScrollDown      = 0;

    public int    ibutton6         = 0;
    public int    ibutton7         = 0;

    /// <summary>
    /// Field initializers run for each new KeyCode, so every instance gets its own three-element
    /// arrays. Writing to one instance's array does not change another's.
    /// </summary>
    public int[]  iaLeftButton     = new int[3] {0,0,0};
    public int[]  iaRightButton    = new int[3] {0,0,0};
    public int[]  iaMiddleButton   = new int[3] {0,0,0};
    public int[]  iaDPI            = new int[3] {0,0,0};
    public int[]  iaScrollUp       = new int[3] {0,0,0};
    public int[]  iaScrollDown     = new int[3] {0,0,0};

    public int[]  iaButton7        = new int[3] {0,0,0};
    public int[]  iaButton8        = new int[3] {0,0,0};
    public int[]  iaButton9        = new int[3] {0,0,0};
    public int[]  iaButton10       = new int[3] {0,0,0};

  }
 
}
