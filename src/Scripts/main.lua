-- main: the game's entry points.

function GameMain()
    print("Game started (" .. context:GetRuntimeEnv() .. ", " .. LuaManager:GetMemoryInfo() .. ")")
    EventDispatcher.AddListener(GameEvent.EscapePressed, function() print("Escape pressed") end)
end

function GameExit()
    print("GameExit")
end
