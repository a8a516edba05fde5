-- Define: names the framework and the game share.

-- The engine (KEngine) is the global "context"; the Lua VM's manager is a singleton.
Engine = context
LuaManager = Jalledex.KLuaManager.Instance

-- Events the framework dispatches through EventDispatcher.
GameEvent = {
    EscapePressed = "EscapePressed",
    GamePaused = "GamePaused",
    GameResumed = "GameResumed",
}
