/*
 * Unity component that only stores a player id (default 1) and a map path.
 */
namespace Jalledex
{
    using LuaInterface;
    using UnityEngine;

    public class KBattleSimulator : MonoBehaviour
    {
        public int PlayerId = 1;
        public string MapPath = string.Empty;
    }
}
