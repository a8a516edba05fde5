/*
 * Holds one animation state's name and hash, its Lua enter, update and exit callbacks and a Lua
 * table; Dispose releases whichever of these Lua references are set.
 */
namespace Jalledex{
using UnityEngine;
using LuaInterface;

/**
 * 动画状态表現. 
 * 
 */
public class AnimateState
{
    public string name;
    public int nameHash;
    public LuaFunction onEnter;
    public LuaFunction onUpdate;
    public LuaFunction onExit;
    public LuaTable table;
    

    public void Dispose()
    {
        if (onEnter != null)
        {
            onEnter.Dispose();
        }

        if (onUpdate != null)
        {
            onUpdate.Dispose();
        }

        if (onExit != null)
        {
            onExit.Dispose();
        }

        if ( table != null)
        {
            table.Dispose();
        }
    }
}

}
