// Stand-ins for the other plug-ins the scripts hold or find: the touch joystick, the minimap item,
// the water, analytics and the flight kit. Each has only the members the scripts use.
using UnityEngine;

public class MovingJoystick
{
    public string joystickName;
    public Vector2 joystickAxis;
}

/// <summary>The touch joystick's events; Move and Release raise them as a finger would.</summary>
public static class EasyJoystick
{
    public delegate void JoystickMoveHandler(MovingJoystick move);

    public static event JoystickMoveHandler On_JoystickMove;
    public static event JoystickMoveHandler On_JoystickMoveEnd;

    public static void Move(string joystickName, Vector2 axis)
    {
        if (On_JoystickMove != null) On_JoystickMove(new MovingJoystick { joystickName = joystickName, joystickAxis = axis });
    }

    public static void Release(string joystickName)
    {
        if (On_JoystickMoveEnd != null) On_JoystickMoveEnd(new MovingJoystick { joystickName = joystickName });
    }
}

public class NJGMapItem : MonoBehaviour { }
public class TasharenWater : MonoBehaviour { }
public class GoogleAnalyticsV3 : MonoBehaviour { }

public class EnemyIndicator : MonoBehaviour
{
    public bool IndiCatDontShowFlag;
}

public class PlayerController : MonoBehaviour
{
    public bool Active = true;
}

public class PlayerFlighter : MonoBehaviour { }
public class FlightSystem : MonoBehaviour { }
public class GameManager : MonoBehaviour { }
public class DamageManager : MonoBehaviour { }
