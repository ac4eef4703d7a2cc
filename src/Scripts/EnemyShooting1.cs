using UnityEngine;

public class EnemyShooting1 : EnemyShooting
{
}
